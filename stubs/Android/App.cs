// Stand-in for the Android host's activities and intents: StartActivity with an explicit Intent
// creates that activity with the Intent and calls OnCreate, as the host does; RunOnUiThread runs
// the action at once.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class Activity : Context
    {
        public Intent Intent { get; internal set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public void RunOnUiThread(Action action) => action();

        internal void PerformCreate(Intent intent)
        {
            Intent = intent;
            OnCreate(null);
        }
    }
}

namespace Android.Content
{
    public partial class Context
    {
        public void StartActivity(Intent intent)
        {
            var activity = (Android.App.Activity) Activator.CreateInstance(intent.Component);
            activity.PerformCreate(intent);
        }
    }

    public class Intent : Java.Lang.Object
    {
        public Intent() { }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>The class that an explicit Intent names.</summary>
        public Type Component { get; }
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object { }
}
