// Stand-in for the widget library's crop activity (com.renveto.widget.cropimage; its maker's, not
// served), written from CropImage.cs: it takes the camera's picture (Type 101) or the album's
// chosen image (Type 102) from the device, crops it to ImageRatioX : ImageRatioY, scales it to
// ImageUotputY pixels high, saves it under the app's files folder as FileName and reports the path.
using System;
using System.IO;
using Android.App;
using Android.Graphics;
using Android.OS;
using Stubs;

namespace Com.Renveto.Widget.Cropimage
{
    public class RENVETOCropImageActivity : Activity
    {
        public interface IOnCropImageeCallback : Android.Runtime.IJavaObject
        {
            void OnSaveCallback(string p0);
        }

        public static IOnCropImageeCallback MOnCropImageeCallback { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var picture = Intent.GetIntExtra("Type", 0) == 101 ? Device.CameraPicture
                : Device.AlbumImage == null ? null : BitmapFactory.DecodeFile(Device.AlbumImage);
            if (picture == null)
                return;
            int ratioX = Intent.GetIntExtra("ImageRatioX", 1), ratioY = Intent.GetIntExtra("ImageRatioY", 1);
            int outputY = Intent.GetIntExtra("ImageUotputY", picture.Height);
            int width = Math.Min(picture.Width, picture.Height * ratioX / ratioY);
            int height = width * ratioY / ratioX;
            var cropped = Bitmap.CreateBitmap(picture, (picture.Width - width) / 2, (picture.Height - height) / 2, width, height);
            var output = Bitmap.CreateScaledBitmap(cropped, outputY * ratioX / ratioY, outputY, true);
            var path = System.IO.Path.Combine(FilesDir.Path, Intent.GetStringExtra("FileName"));
            using (var file = File.Create(path))
                output.Compress(Bitmap.CompressFormat.Png, 100, file);
            MOnCropImageeCallback?.OnSaveCallback(path);
        }
    }
}
