/*
 * Runs a started (not bound) Android service that sends GPS fixes to Application.LocationAction.
 * OnCreate does nothing unless the app enabled GPS. It then asks the current BaseActivity for
 * location permission, and on success it registers for location updates and posts a foreground
 * notification. Updates go to the nested locationChange listener, which forwards longitude and
 * latitude. OnDestroy unregisters that listener if one was registered. On Android 8.0 and later
 * the nested builder creates the notification channel and the notification that keeps the service
 * in the foreground.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Shared
{
    /// <summary>
    /// Service that gets the GPS location
    /// </summary>
    [Service]
    public class GPSLocationService : Service
    {
        //ANDROID 8.0  MAKE POSITIONING SERVICE RUN BACKGROUND NOTIFICIATION
        private class NotificationUtils : Notification.Builder
        {
            //ANDROID8.0 START TO DISPLAY TO NOTIFY THE CHANNEL ID (NOT UNIQUE)
            public static string channelId = "85521566";
            //ANDROID8.0 VIEW THIS CHANNEL IN THE NOTIFY VIEWING BAR "APP NOTIFY" NAME
            public static string channelName = "RENVETOChanneName";
            /// <summary>
            /// This is created on first use by getManager and reused afterwards.
            /// </summary>
            private NotificationManager mManager;
            private Context context;
            [Obsolete]
            public NotificationUtils(Context context) : base(context)
            {
                this.context = context;
                createChannels();
            }

            /// <summary>
            /// android8.0 created notifications
            /// </summary>
            public void createChannels()
            {
                // Notification channels exist only from Android 8.0 (API 26). On older versions no
                // channel is created.
                if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    // The same channelId is used by the builder below, so its notifications post
                    // into this channel. The package name is the user-visible channel name.
                    NotificationChannel androidChannel = new NotificationChannel(channelId, context.PackageName, NotificationImportance.High);
                    // Configure the notification channel.
                    androidChannel.EnableLights(false);
                    androidChannel.EnableVibration(false);
                    // Vibration is off, and the pattern is a single zero-length entry.
                    androidChannel.SetVibrationPattern(new long[1]);
                    androidChannel.LightColor = 956240436;
                    // Sets whether notifications posted to this channel appear on the lockscreen or not
                    androidChannel.LockscreenVisibility = NotificationVisibility.Private;
                    getManager().CreateNotificationChannel(androidChannel);
                }
            }

            /// <summary>
            /// Gets the object
            /// </summary>
            /// <returns></returns>
            private NotificationManager getManager()
            {
                if (mManager == null)
                {
                    mManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                }
                return mManager;
            }

            /// <summary>
            /// Generate Notification
            /// </summary>
            /// <param name="title"></param>
            /// <param name="body"></param>
            /// <returns></returns>
            public Notification.Builder getAndroidChannelNotification(string title, string body, PendingIntent pendingIntent)
            {
                if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    // Builds an ongoing notification whose small icon is the application icon's
                    // bitmap and whose tap fires the given pending intent.
                    return new Notification.Builder(context, channelId)
                     .SetContentTitle(title).SetContentText(body).SetContentIntent(pendingIntent)
                     .SetSmallIcon(Icon.CreateWithBitmap(((BitmapDrawable)context.PackageManager.GetApplicationIcon(context.PackageManager.GetApplicationInfo(context.PackageName, 0))).Bitmap))
                     .SetOngoing(true)
                     .SetChannelId(channelId)
                     .SetAutoCancel(true);
                }
                else
                {
                    return new Notification.Builder(context, channelId);
                }
            }

        }


        private LocationManager locationManager;
        /// <summary>
        /// This is assigned only when updates are actually requested. OnDestroy uses it to tell
        /// whether there is anything to remove.
        /// </summary>
        private locationChange locationListener;

        #region Location
        public override IBinder OnBind(Intent intent)
        {
            // Returning null makes the service start-only, so clients cannot bind to it.
            return null;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // The permission request runs through the current BaseActivity. Location setup happens
            // only inside its callback, and only when permission is granted.
            if (Application.IsGpsEnable)
            {
                (Application.Activity as BaseActivity).SetGPSLocationPermission(result =>
                {
                    if (result)
                    {
                        initLocation();
                        // The foreground notification is posted even when initLocation returned
                        // early because the GPS provider is off.
                        notification();
                    }
                });
            }

        }

        /// <summary>
        /// Create a notification bar
        /// </summary>
        [Obsolete]
        private void notification()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationUtils util = new NotificationUtils(this);
                Intent notificationIntent = new Intent(this, typeof(BaseActivity));
                // Tapping the notification opens BaseActivity. CancelCurrent replaces any earlier
                // pending intent made with request code 3.
                PendingIntent pendingIntent = PendingIntent.GetActivity(this, 3, notificationIntent, PendingIntentFlags.CancelCurrent);
                Notification.Builder nb = util.getAndroidChannelNotification((Language.CurrentLanguage == "Chinese" ? "获取定位信息" : "Get Location Information"), "", pendingIntent);
                Notification notification = nb.Build();
                // Running as a foreground service with notification id 1 keeps location work alive
                // in the background on Android 8.0 and later.
                StartForeground(1, notification);
            }
        }

        private void initLocation()
        {
            //Positioning manager
            locationManager = this.GetSystemService(Context.LocationService).JavaCast<LocationManager>();
            // With the GPS provider off, the user gets a toast and no listener is registered, so
            // locationListener stays null.
            if (!locationManager.IsProviderEnabled(LocationManager.GpsProvider))
            {
                // Any language value other than exactly "Chinese" falls back to the English text.
                if (Language.CurrentLanguage == "Chinese")
                {
                    Toast.MakeText(this, "请打开GPS...", ToastLength.Long).Show();
                }
                else
                {
                    Toast.MakeText(this, "Please open GPS...", ToastLength.Long).Show();
                }



                return;
            }

            // Requests fixes with a minimum interval of 60000 ms and a minimum distance of 1000 m.
            // The listener is stored so OnDestroy can remove it.
            locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 60000, 1000, locationListener = new locationChange());

        }

        /// <summary>
        /// Stops the updates that initLocation requested, so they don't outlive the service.
        /// </summary>
        public override void OnDestroy()
        {
            if (locationListener != null) locationManager.RemoveUpdates(locationListener);
            base.OnDestroy();
        }

        public void OnLocationChanged(Location location)
        {
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {

            // Sticky asks the system to recreate the service after it is killed, and recreation
            // runs OnCreate again.
            return StartCommandResult.Sticky;
        }

        class locationChange : Java.Lang.Object, ILocationListener
        {
            public void OnLocationChanged(Location location)
            {
                // Longitude is passed first, then latitude.
                Application.LocationAction?.Invoke(location.Longitude, location.Latitude);
            }

            public void OnProviderDisabled(string provider)
            {
            }

            public void OnProviderEnabled(string provider)
            {
            }

            public void OnStatusChanged(string provider, Availability status, Bundle extras)
            {
            }
        }


        #endregion Location
    }
}
