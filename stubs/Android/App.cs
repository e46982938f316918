// Stand-in for the Android host's activities, services and notifications (android.app):
// StartActivity with an explicit Intent creates that activity with the Intent and calls OnCreate;
// StartActivityForResult with an implicit Intent only records it for the other app's answer
// (Stubs.Device.ActivityRequests); RequestPermissions answers from the user's grants and calls
// back OnRequestPermissionsResult; RunOnUiThread runs the action at once; a service's
// StartForeground posts its notification to the device's NotificationManager.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Stubs;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class Activity : Context
    {
        public Intent Intent { get; internal set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>
        /// In this stub the action always runs at once on the calling thread. Android runs it at
        /// once only when called on the UI thread, and otherwise posts it to that thread's queue.
        /// </summary>
        public void RunOnUiThread(Action action) => action();

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            if (intent.Component != null)
                StartActivity(intent);
            else
                Device.ActivityRequests.Add(new Device.ActivityRequest { From = this, Intent = intent, RequestCode = requestCode });
        }

        /// <summary>The system asks the user, who grants what Stubs.Device.Grants holds.</summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            OnRequestPermissionsResult(requestCode, permissions, permissions.Select(CheckSelfPermission).ToArray());

        internal void PerformCreate(Intent intent)
        {
            Intent = intent;
            OnCreate(null);
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) =>
            OnActivityResult(requestCode, resultCode, data);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
    }

    public abstract class Service : Context
    {
        public abstract IBinder OnBind(Intent intent);

        public virtual void OnCreate() { }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        public virtual void OnDestroy() { }

        /// <summary>
        /// In this stub this only posts the notification under id. Android also moves the service
        /// into the foreground state.
        /// </summary>
        public void StartForeground(int id, Notification notification) => Device.NotificationManager.Notify(id, notification);
    }

    public enum NotificationImportance
    {
        High = 4,
    }

    public enum NotificationVisibility
    {
        Private = 0,
    }

    [Flags]
    public enum PendingIntentFlags
    {
        CancelCurrent = 0x10000000,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent) { Intent = intent; }

        internal Intent Intent { get; }

        /// <summary>
        /// This stub ignores requestCode and flags and always returns a new object. On Android
        /// those values decide which existing PendingIntent is matched, and CancelCurrent cancels
        /// one already there.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
    }

    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public int LightColor { get; set; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        public bool Lights { get; private set; }
        public bool Vibration { get; private set; }
        public long[] VibrationPattern { get; private set; }

        public void EnableLights(bool lights) => Lights = lights;
        public void EnableVibration(bool vibration) => Vibration = vibration;
        public void SetVibrationPattern(long[] pattern) => VibrationPattern = pattern;
    }

    public sealed class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<int, Notification> active = new Dictionary<int, Notification>();

        internal NotificationManager() { }

        public IList<NotificationChannel> NotificationChannels { get; } = new List<NotificationChannel>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            // In this stub a channel whose id is already present is dropped whole. Android instead
            // updates that existing channel's name and description.
            if (NotificationChannels.All(c => c.Id != channel.Id))
                NotificationChannels.Add(channel);
        }

        public void Notify(int id, Notification notification) => active[id] = notification;

        public Android.Service.Notification.StatusBarNotification[] GetActiveNotifications() =>
            active.Select(n => new Android.Service.Notification.StatusBarNotification(n.Key, n.Value)).ToArray();
    }

    public sealed class Notification : Java.Lang.Object
    {
        Notification() { }

        public Bundle Extras { get; } = new Bundle();
        public string ChannelId { get; private set; }
        public PendingIntent ContentIntent { get; private set; }
        public Icon SmallIcon { get; private set; }
        public bool Ongoing { get; private set; }
        public bool AutoCancel { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            [Obsolete("Use Builder(Context, string).")]
            public Builder(Context context) { }

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetContentTitle(string title) { notification.Extras.PutString("android.title", title); return this; }
            public Builder SetContentText(string text) { notification.Extras.PutString("android.text", text); return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetSmallIcon(Icon icon) { notification.SmallIcon = icon; return this; }
            public Builder SetOngoing(bool ongoing) { notification.Ongoing = ongoing; return this; }
            public Builder SetChannelId(string channelId) { notification.ChannelId = channelId; return this; }
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }

            public Notification Build() => notification;
        }
    }
}

namespace Android.Service.Notification
{
    public sealed class StatusBarNotification : Java.Lang.Object
    {
        internal StatusBarNotification(int id, Android.App.Notification notification)
        {
            Id = id;
            Notification = notification;
        }

        public int Id { get; }
        public Android.App.Notification Notification { get; }
    }
}

namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject { }

    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var value) ? value as string : null;
    }
}
