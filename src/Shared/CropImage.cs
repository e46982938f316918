/*
 * Starts a crop activity for a camera shot or an album pick, after the matching permission is
 * granted through BaseActivity. Both entry points store the caller's callback in the activity's
 * static callback field. They then pass the source type, file name, aspect ratio and output height
 * as intent extras. The nested wrapper forwards the saved result string to the callback. On
 * refusal the callback gets null. If the current activity is not a BaseActivity, nothing runs and
 * the callback is never called.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Com.Renveto.Widget.Cropimage;
using System;

namespace Shared
{
    public static class CropImage
    {
        /// <summary>
        /// These are sent as the "Type" extra so the crop activity can tell a camera capture (101)
        /// from an album pick (102).
        /// </summary>
        internal static readonly int TypeCamera = 101;
        internal static readonly int TypePicture = 102;
        /// <summary>
        /// Camera
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="fileName"></param>
        /// <param name="mRATIO_X">Image proportion</param>
        /// <param name="mRATIO_Y">Image proportion</param>
        /// <param name="OutputYSize">Image output size</param>
        public static void TakePicture(Action<string> callback, string fileName, int mRATIO_X = 1, int mRATIO_Y = 1, int OutputYSize = 200)
        {
            (Application.Activity as BaseActivity)?.SetCamera(b =>
            {
                if (b)
                {
                    // The callback is held in one static field, so a later call replaces it before
                    // an earlier crop has reported back.
                    RENVETOCropImageActivity.MOnCropImageeCallback = new OnCropImageeCallback(callback);
                    Intent it = new Intent(Application.Activity, typeof(RENVETOCropImageActivity));
                    it.PutExtra("Type", TypeCamera);
                    it.PutExtra("FileName", fileName);
                    it.PutExtra("ImageRatioX", mRATIO_X);
                    it.PutExtra("ImageRatioY", mRATIO_Y);
                    it.PutExtra("ImageUotputY", OutputYSize);
                    Application.Activity?.StartActivity(it);
                }
                else
                {
                    // A refused camera permission is reported as a null path rather than an
                    // exception.
                    callback?.Invoke(null);
                }
            });

        }

        /// <summary>
        /// Album
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="fileName"></param>
        /// <param name="mRATIO_X">Image proportion</param>
        /// <param name="mRATIO_Y">Image proportion</param>
        /// <param name="OutputYSize">Image output size</param>
        public static void SelectPicture(Action<string> callback, string fileName, int mRATIO_X = 1, int mRATIO_Y = 1, int OutputYSize = 200)
        {
            (Application.Activity as BaseActivity)?.SetImagePermission(b =>
            {
                if (b)
                {
                    // This overwrites any pending callback in the shared static field, just as
                    // TakePicture does.
                    RENVETOCropImageActivity.MOnCropImageeCallback = new OnCropImageeCallback(callback);
                    Intent it = new Intent(Application.Activity, typeof(RENVETOCropImageActivity));
                    it.PutExtra("Type", TypePicture);
                    it.PutExtra("FileName", fileName);
                    it.PutExtra("ImageRatioX", mRATIO_X);
                    it.PutExtra("ImageRatioY", mRATIO_Y);
                    it.PutExtra("ImageUotputY", OutputYSize);
                    Application.Activity?.StartActivity(it);
                }
                else
                {
                    // A refused image permission is reported as a null path, the same as in
                    // TakePicture.
                    callback?.Invoke(null);
                }
            });
        }

        /// <summary>
        /// Adapts a managed Action to the crop activity's Java callback interface. It derives from
        /// Java.Lang.Object so it can cross into Java.
        /// </summary>
        public   class OnCropImageeCallback : Java.Lang.Object, RENVETOCropImageActivity.IOnCropImageeCallback
        {
            Action<string> mAction;

            public OnCropImageeCallback(Action<string> action)
            {
                mAction = action;
            }

            /// <summary>
            /// p0 is passed through unchanged, so the callback receives exactly the string the crop
            /// activity reports.
            /// </summary>
            public void OnSaveCallback(string p0)
            {
                 mAction?.Invoke(p0);
            }
        }
    }
}
