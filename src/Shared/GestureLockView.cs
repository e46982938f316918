/*
 * Wraps a native gesture-lock widget as this view's AndroidView. When a gesture finishes, the
 * nested listener forwards the selected sequence string and point count to OnLockVerifyEvent. No
 * checking happens here: the matched or unmatched look is set only when the caller passes a result
 * to showCorrectStatus. Colors arrive as packed 0xAARRGGBB uints, are split into bytes and are
 * converted to Android colors before being applied.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Provider;
using Android.Telephony;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Renveto.Widget;
using Com.Renveto.Widget.Gesturelock;
using Java.Lang;

namespace Shared
{
    public class GestureLockView : View
    {
        /// <summary>
        /// Receives the selection string and the number of points selected once a gesture ends.
        /// Per-point selections are not forwarded.
        /// </summary>
        public Action<string, int> OnLockVerifyEvent;
        private OnLockVerifyListener mOnLockVerifyListener;

        /// <summary>
        /// The native widget is stored as the base AndroidView, so every access casts it back.
        /// </summary>
        private Com.Renveto.Widget.Gesturelock.GestureLockView mRENVETOGestureLockView
        {
            get { return this.AndroidView as Com.Renveto.Widget.Gesturelock.GestureLockView; }
            set { this.AndroidView = value; }
        }

        public GestureLockView()
        {
            mRENVETOGestureLockView = new Com.Renveto.Widget.Gesturelock.GestureLockView(Application.Activity);
            mOnLockVerifyListener = new OnLockVerifyListener(this);
            mRENVETOGestureLockView.SetOnLockVerifyListener(mOnLockVerifyListener);
        }

        /// <summary>
        /// Requests a redraw of the native widget.
        /// </summary>
        public void setinvalidate()
        {
            mRENVETOGestureLockView.Invalidate();
        }

        /// <summary>
        /// Set the gesture lock to default display colors
        /// </summary>
        public uint LockViewCorrectColor
        {
            set
            {
                // Splits 0xAARRGGBB into bytes. For example, 0x80FF0000 gives A=0x80, R=0xFF, G=0,
                // B=0.
                byte R = (byte)((value / 256 / 256) % 256);
                byte G = (byte)((value / 256) % 256);
                byte B = (byte)(value % 256);
                byte A = (byte)((value / 256 / 256 / 256) % 256);

                // The same color is used while the path is being drawn and when it is marked
                // matched.
                mRENVETOGestureLockView.SetMatchedPathColor(Android.Graphics.Color.Argb(A, R, G, B));
                mRENVETOGestureLockView.SetTouchedPathColor(Android.Graphics.Color.Argb(A, R, G, B));
            }

        }

        /// <summary>
        /// Set the gesture lock to display the wrong color
        /// </summary>
        public uint LockViewErrorColor
        {
            set
            {
                byte R = (byte)((value / 256 / 256) % 256);
                byte G = (byte)((value / 256) % 256);
                byte B = (byte)(value % 256);
                byte A = (byte)((value / 256 / 256 / 256) % 256);

                // Only the unmatched (wrong) state uses this color, decoded the same way as
                // LockViewCorrectColor.
                mRENVETOGestureLockView.SetUnmatchedPathColor(Android.Graphics.Color.Argb(A, R, G, B));
            }

        }


        /// <summary>
        /// Set the result of the gesture lock validation
        /// </summary>
        /// <param name="isTrue"></param>
        public void showCorrectStatus(bool isTrue)
        {
            // The native setter takes a Java Boolean, so the C# bool is mapped to
            // Java.Lang.Boolean.True or False.
            if (isTrue)
                mRENVETOGestureLockView.SetLockViewMatchedState(Java.Lang.Boolean.True);
            else
                mRENVETOGestureLockView.SetLockViewMatchedState(Java.Lang.Boolean.False);
        }


        public class OnLockVerifyListener : Java.Lang.Object, Com.Renveto.Widget.Gesturelock.GestureLockView.IOnLockVerifyListener
        {
            GestureLockView _GestureLockView;
            public OnLockVerifyListener(GestureLockView view)
            {
                _GestureLockView = view;
            }

            /// <summary>
            /// The string and count are passed through unchanged. Nothing happens if no handler is
            /// attached.
            /// </summary>
            public void OnGestureFinished(string selectNumStr, int selectCount)
            {
                _GestureLockView.OnLockVerifyEvent?.Invoke(selectNumStr, selectCount);
            }

            public void OnGestureSelected(int p0)
            {

            }
        }
    }
}
