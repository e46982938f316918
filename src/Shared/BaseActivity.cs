/*
 * An Activity that, when created, becomes Application.Activity, stores the screen width and starts
 * GPSLocationService. The four permission methods share SetPermission. A permission already held
 * calls back true at once. Otherwise the callback waits under a fixed request code from 1 to 4,
 * and OnRequestPermissionsResult takes it out and calls it once. OnActivityResult reads the
 * contact returned under ContactsRequestCode and hands its name and number to
 * Contacts.ContactAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;

namespace Shared
{
    /// <summary>
    /// The app's activity: it becomes Application.Activity when created, starts the location
    /// service, asks the runtime permissions the controls need and takes the contact picker's
    /// result.
    /// </summary>
    public class BaseActivity : Activity
    {
        /// <summary>
        /// OnActivityResult treats a result as a picked contact only when it comes back under this
        /// code.
        /// </summary>
        internal const int ContactsRequestCode = 48;//Contacts.Open 的联系人选择

        /// <summary>
        /// Pending callbacks by request code. A second request under the same code before the
        /// answer replaces the first callback, which then never runs.
        /// </summary>
        private readonly Dictionary<int, Action<bool>> mPermissionActions = new Dictionary<int, Action<bool>>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Application.Activity = this;
            Application.CurrentWidth = Resources.DisplayMetrics.WidthPixels;
            StartService(new Intent(this, typeof(GPSLocationService)));
        }

        /// <summary>
        /// 相机权限
        /// </summary>
        public void SetCamera(Action<bool> action)
        {
            SetPermission(Manifest.Permission.Camera, 1, action);
        }

        /// <summary>
        /// 读取图片权限
        /// </summary>
        public void SetImagePermission(Action<bool> action)
        {
            SetPermission(Manifest.Permission.ReadExternalStorage, 2, action);
        }

        /// <summary>
        /// 读取联系人权限
        /// </summary>
        public void SetContactsPermission(Action<bool> action)
        {
            SetPermission(Manifest.Permission.ReadContacts, 3, action);
        }

        /// <summary>
        /// 定位权限
        /// </summary>
        public void SetGPSLocationPermission(Action<bool> action)
        {
            SetPermission(Manifest.Permission.AccessFineLocation, 4, action);
        }

        /// <summary>
        /// Calls back true at once when the permission is held; otherwise asks for it and calls
        /// back with the user's answer.
        /// </summary>
        private void SetPermission(string permission, int requestCode, Action<bool> action)
        {
            if (CheckSelfPermission(permission) == Permission.Granted)
            {
                action?.Invoke(true);
                return;
            }
            // The callback must be stored before RequestPermissions, because the answer may arrive
            // through OnRequestPermissionsResult, which looks it up by this code.
            mPermissionActions[requestCode] = action;
            RequestPermissions(new[] { permission }, requestCode);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            if (mPermissionActions.TryGetValue(requestCode, out var action))
            {
                // Removed before invoking, so each stored callback runs at most once.
                mPermissionActions.Remove(requestCode);
                // True only when there is at least one result and every result is Granted; an
                // empty results array gives false.
                action?.Invoke(grantResults.Length > 0 && grantResults.All(r => r == Permission.Granted));
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A different code, a non-Ok result or no Uri returns early, and ContactAction is not
            // called.
            if (requestCode != ContactsRequestCode || resultCode != Result.Ok || data?.Data == null)
            {
                return;
            }
            string name = null, number = null;
            // The projection order fixes the columns read below: 0 is the display name and 1 is
            // the phone number.
            var cursor = ContentResolver.Query(data.Data, new[] { ContactsContract.Contacts.InterfaceConsts.DisplayName, ContactsContract.CommonDataKinds.Phone.Number }, null, null, null);
            // With no row, name and number stay null, and ContactAction still runs with (null,
            // null).
            if (cursor.MoveToFirst())
            {
                name = cursor.GetString(0);
                number = cursor.GetString(1);
            }
            cursor.Close();
            Contacts.ContactAction?.Invoke(name, number);
        }
    }
}
