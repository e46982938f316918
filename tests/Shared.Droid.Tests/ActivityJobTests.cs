/*
 * Tests the contacts picker, the camera and album cropping, and the GPS location service against a
 * scripted device. Each test grants permissions through Device.Grants, starts the host, and then
 * checks the activity requests, toasts or notifications the code produced. A request is answered
 * by hand with request.Answer. The GPS tests change static state (Application.IsGpsEnable,
 * LocationAction, Language.CurrentLanguage and Build.VERSION.SdkInt), and their finally blocks put
 * it back so later tests start from the defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Stubs;
using Xunit;

namespace Shared.Droid.Tests
{
    public class ActivityJobTests
    {
        [Fact]
        public void ContactsOpenPicksAPhoneNumber()
        {
            Host.Start();
            var picked = new List<(string, string)>();
            Contacts.ContactAction = (name, number) => picked.Add((name, number));
            Contacts.Open();
            // ReadContacts is not granted yet, so Open reports a single null pair at once and
            // makes no activity request.
            Assert.Equal(((string)null, (string)null), picked.Single());
            Assert.Empty(Device.ActivityRequests);

            Device.Grants.Add(Manifest.Permission.ReadContacts);
            Device.AddPhone("Han Meimei", "13900139000");
            // Only the second phone's row is kept, because it is the one passed back as the picked
            // result.
            var row = Device.AddPhone("Li Lei", "13800138000");
            Contacts.Open();
            var request = Assert.Single(Device.ActivityRequests);
            Assert.Equal(48, request.RequestCode);
            Assert.Equal("android.intent.action.PICK", request.Intent.Action);
            Assert.Equal("vnd.android.cursor.dir/phone_v2", request.Intent.Type);
            // Answering Ok with that row as the Intent data reports the second contact. It lands
            // in picked[1] because picked[0] holds the earlier null pair.
            request.Answer(Result.Ok, new Intent { Data = row });
            Assert.Equal(("Li Lei", "13800138000"), picked[1]);
        }

        /// <summary>
        /// Decodes a saved file and returns its file name and pixel size, so one assertion checks
        /// both the name and the crop size.
        /// </summary>
        static (string Name, int Width, int Height) Saved(string path)
        {
            var bitmap = BitmapFactory.DecodeFile(path);
            return (System.IO.Path.GetFileName(path), bitmap.Width, bitmap.Height);
        }

        [Fact]
        public void CropImageSavesThePictureOrReportsRefusal()
        {
            Host.Start();
            var paths = new List<string>();
            CropImage.TakePicture(paths.Add, "camera.png");
            CropImage.SelectPicture(paths.Add, "album.png");
            // Without the camera and storage permissions, each call reports null once.
            Assert.Equal(new string[] { null, null }, paths);

            Device.Grants.UnionWith(new[] { Manifest.Permission.Camera, Manifest.Permission.ReadExternalStorage });
            // Writes an 800 by 600 PNG to a temp file and uses it as the album image.
            Device.AlbumImage = System.IO.Path.GetTempFileName();
            using (var file = File.Create(Device.AlbumImage))
                Bitmap.CreateBitmap(800, 600, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Png, 100, file);
            CropImage.TakePicture(paths.Add, "camera.png", 4, 3, 300);
            CropImage.SelectPicture(paths.Add, "album.png", 1, 1, 200);
            // The results are paths[2] and paths[3] because the first two entries are the
            // refusals. Per these asserts, 4:3 with 300 gives 400 by 300, and 1:1 with 200 gives
            // 200 by 200.
            Assert.Equal(("camera.png", 400, 300), Saved(paths[2]));
            Assert.Equal(("album.png", 200, 200), Saved(paths[3]));
        }

        /// <summary>
        /// A new Context is made on each access, and the assertions read the requests and
        /// test-provider state through the service it returns.
        /// </summary>
        static LocationManager Gps => (LocationManager)new Context().GetSystemService(Context.LocationService);

        static NotificationManager Notifications => (NotificationManager)new Context().GetSystemService(Context.NotificationService);

        /// <summary>
        /// Passed to Host.Start as its setup step: it grants fine location and turns the GPS test
        /// provider on or off.
        /// </summary>
        static void GrantLocation(bool gpsOn)
        {
            Device.Grants.Add(Manifest.Permission.AccessFineLocation);
            Gps.SetTestProviderEnabled(LocationManager.GpsProvider, gpsOn);
        }

        /// <summary>
        /// Title of the one active notification, or null when there is none; more than one throws.
        /// </summary>
        static string ForegroundTitle() => Notifications.GetActiveNotifications().SingleOrDefault()?.Notification.Extras.GetString("android.title");

        [Fact]
        public void GpsLocationServiceReportsFixesWhenEnabledAndGpsIsOn()
        {
            try
            {
                // Application.IsGpsEnable is still false here, so starting makes no location
                // request.
                Host.Start(() => GrantLocation(true));
                Assert.Empty(Gps.Requests);

                Application.IsGpsEnable = true;
                var fixes = new List<(double, double)>();
                Application.LocationAction = (longitude, latitude) => fixes.Add((longitude, latitude));
                Host.Start(() => GrantLocation(true));
                var request = Assert.Single(Gps.Requests);
                // Updates come from the GPS provider at most every 60000 ms and 1000 m.
                Assert.Equal((LocationManager.GpsProvider, 60000L, 1000f), (request.Provider, request.MinTime, request.MinDistance));
                Gps.SetTestProviderLocation(LocationManager.GpsProvider, new Location(LocationManager.GpsProvider) { Latitude = 31.23, Longitude = 121.47 });
                // The action receives longitude first, so the fix at latitude 31.23, longitude
                // 121.47 arrives as (121.47, 31.23).
                Assert.Equal((121.47, 31.23), fixes.Single());
                Assert.Equal("Get Location Information", ForegroundTitle());
                // Stopping the service withdraws its location request.
                new Context().StopService(new Intent(null, typeof(GPSLocationService)));
                Assert.Empty(Gps.Requests);

                Language.CurrentLanguage = "Chinese";
                Host.Start(() => GrantLocation(true));
                Assert.Equal("获取定位信息", ForegroundTitle());

                // SDK 25 is below O (26): the request is still made, but no foreground
                // notification is shown.
                Build.VERSION.SdkInt = (BuildVersionCodes)25;
                Host.Start(() => GrantLocation(true));
                Assert.Single(Gps.Requests);
                Assert.Null(ForegroundTitle());
            }
            finally
            {
                Application.IsGpsEnable = false;
                Application.LocationAction = null;
                Language.CurrentLanguage = "English";
                Build.VERSION.SdkInt = BuildVersionCodes.O;
            }
        }

        [Fact]
        public void GpsLocationServiceAsksToOpenGpsWhenItIsOff()
        {
            try
            {
                Application.IsGpsEnable = true;
                Host.Start(() => GrantLocation(false));
                // With the GPS provider off, the service shows a toast and makes no request.
                Assert.Equal("Please open GPS...", Device.Toasts.Single());
                Assert.Empty(Gps.Requests);

                Language.CurrentLanguage = "Chinese";
                Host.Start(() => GrantLocation(false));
                // Single succeeds only if the second Host.Start left just the new toast.
                Assert.Equal("请打开GPS...", Device.Toasts.Single());
            }
            finally
            {
                Application.IsGpsEnable = false;
                Language.CurrentLanguage = "English";
            }
        }
    }
}
