// Stand-in for the Android host's android.os: the device's build (its SDK level and maker are
// stand-in values that a test or the host sets) and Looper.
using System;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        JellyBean = 16,
        O = 26,
    }

    public static class Build
    {
        public static string Manufacturer { get; set; } = "";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.O;
        }
    }

    public sealed class Looper : Java.Lang.Object
    {
        Looper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
