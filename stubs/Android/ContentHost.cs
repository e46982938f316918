// Stand-in for the Android host's side of a context (android.content): starting activities,
// starting and stopping services, system services, permissions, the package manager, the
// content resolver over the device's contact store, intents and the app's files folder (all
// from Stubs.Device).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Stubs;

namespace Android.Content
{
    public partial class Context
    {
        public const string LocationService = "location";
        public const string NotificationService = "notification";

        public string PackageName => Device.PackageName;

        public PackageManager PackageManager { get; } = new PackageManager();

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public Java.IO.File FilesDir => new Java.IO.File(Directory.CreateDirectory(System.IO.Path.Combine(Device.DataDirectory, "files")).FullName);

        public Java.Lang.Object GetSystemService(string name) =>
            name == LocationService ? Device.LocationManager : name == NotificationService ? (Java.Lang.Object) Device.NotificationManager : null;

        public Permission CheckSelfPermission(string permission) =>
            Device.Grants.Contains(permission) ? Permission.Granted : Permission.Denied;

        /// <summary>Creates the activity that an explicit Intent names and calls its OnCreate.</summary>
        public void StartActivity(Intent intent)
        {
            var activity = (Android.App.Activity) Activator.CreateInstance(intent.Component);
            activity.PerformCreate(intent);
        }

        /// <summary>Creates the service that an explicit Intent names and calls OnCreate, unless it is running; then calls OnStartCommand.</summary>
        public void StartService(Intent intent)
        {
            if (!Device.Services.TryGetValue(intent.Component, out var service))
            {
                Device.Services[intent.Component] = service = (Android.App.Service) Activator.CreateInstance(intent.Component);
                service.OnCreate();
            }
            service.OnStartCommand(intent, 0, 1);
        }

        /// <summary>Destroys the running service that an explicit Intent names; false when it is not running.</summary>
        public bool StopService(Intent intent)
        {
            if (!Device.Services.TryGetValue(intent.Component, out var service))
                return false;
            Device.Services.Remove(intent.Component);
            service.OnDestroy();
            return true;
        }
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>The class that an explicit Intent names.</summary>
        public Type Component { get; }
        public string Action { get; private set; }
        public string Type { get; private set; }
        public ICollection<string> Categories { get; } = new List<string>();
        public Android.Net.Uri Data { get; set; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var value) ? (int) value : defaultValue;
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? (string) value : null;
    }

    /// <summary>Answers queries of the device's contact store by a phone row's content Uri.</summary>
    public sealed class ContentResolver : Java.Lang.Object
    {
        internal ContentResolver() { }

        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var cursor = new Android.Database.MatrixCursor(projection);
            foreach (var phone in Device.Phones) {
                if (uri.ToString() != phone.Uri.ToString())
                    continue;
                var row = new List<object>();
                foreach (var column in projection)
                    row.Add(column == Android.Provider.ContactsContract.Contacts.InterfaceConsts.DisplayName ? phone.DisplayName
                        : column == Android.Provider.ContactsContract.CommonDataKinds.Phone.Number ? phone.Number : (object) phone.Id);
                cursor.AddRow(row.ToArray());
            }
            return cursor;
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Granted = 0,
        Denied = -1,
    }

    public sealed class ApplicationInfo : Java.Lang.Object
    {
        internal ApplicationInfo() { }
    }

    /// <summary>Knows the one app installed; its icon is a blank placeholder bitmap.</summary>
    public sealed class PackageManager : Java.Lang.Object
    {
        internal PackageManager() { }

        public ApplicationInfo GetApplicationInfo(string packageName, int flags) => new ApplicationInfo();

        public Drawable GetApplicationIcon(ApplicationInfo info) => new BitmapDrawable(null, new Bitmap(192, 192));
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
            public const string ReadContacts = "android.permission.READ_CONTACTS";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
        }
    }
}
