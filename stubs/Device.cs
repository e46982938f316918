// Stand-in for the device that the Android host runs on, for the host's part that a user or the
// system plays: the permissions the user grants when asked, the contact store, the camera's
// picture and the album's chosen image, the toasts shown, the requests to other apps (answered
// by the test or the example, as that app would), the app's package and data folder, and the
// system services.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Locations;

namespace Stubs
{
    public static class Device
    {
        /// <summary>A start of another app for a result, waiting for that app's answer.</summary>
        public sealed class ActivityRequest
        {
            internal Activity From;
            public Intent Intent { get; internal set; }
            public int RequestCode { get; internal set; }

            public void Answer(Result resultCode, Intent data) => From.PerformActivityResult(RequestCode, resultCode, data);
        }

        internal sealed class Phone
        {
            public long Id;
            public string DisplayName;
            public string Number;
            public Android.Net.Uri Uri => Android.Net.Uri.WithAppendedPath(Android.Provider.ContactsContract.CommonDataKinds.Phone.ContentUri, Id.ToString());
        }

        static Device() => Reset();

        /// <summary>The permissions that the user grants when the system asks.</summary>
        public static HashSet<string> Grants { get; private set; }
        public static List<ActivityRequest> ActivityRequests { get; private set; }
        public static List<string> Toasts { get; private set; }
        /// <summary>What the camera takes.</summary>
        public static Bitmap CameraPicture { get; set; }
        /// <summary>The image file that the user chooses in the album; null when none is chosen.</summary>
        public static string AlbumImage { get; set; }
        public static string PackageName { get; set; }
        public static string DataDirectory { get; set; }
        internal static List<Phone> Phones { get; private set; }
        internal static LocationManager LocationManager { get; private set; }
        internal static NotificationManager NotificationManager { get; private set; }
        /// <summary>The running services, by class.</summary>
        internal static Dictionary<Type, Service> Services { get; private set; }

        /// <summary>A device as it comes: nothing granted, stored or shown.</summary>
        public static void Reset()
        {
            Grants = new HashSet<string>();
            ActivityRequests = new List<ActivityRequest>();
            Toasts = new List<string>();
            Phones = new List<Phone>();
            CameraPicture = new Bitmap(1600, 1200);
            AlbumImage = null;
            PackageName = "shared.droid.app";
            DataDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "shared.droid", Guid.NewGuid().ToString("N"));
            LocationManager = new LocationManager();
            NotificationManager = new NotificationManager();
            Services = new Dictionary<Type, Service>();
        }

        /// <summary>Stores a phone row in the contact store; its content Uri.</summary>
        public static Android.Net.Uri AddPhone(string displayName, string number)
        {
            var phone = new Phone { Id = Phones.Count + 1, DisplayName = displayName, Number = number };
            Phones.Add(phone);
            return phone.Uri;
        }
    }
}
