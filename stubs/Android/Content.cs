// Stand-in for the Android host's contexts and resources: a context has the device's resources
// (configuration with its locale, display metrics).
using Android.Content.Res;

namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
        Resources resources;

        public Resources Resources => resources ?? (resources = new Resources(Resources.System));
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }
}

namespace Android.Content.Res
{
    public sealed class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale;

        public Configuration(Configuration other)
        {
            Locale = other?.Locale;
        }
    }

    public sealed class Resources : Java.Lang.Object
    {
        /// <summary>The device's own resources.</summary>
        public static Resources System { get; } = new Resources(null);

        internal Resources(Resources from)
        {
            Configuration = new Configuration(from?.Configuration);
            if (from == null)
                Configuration.Locale = Java.Util.Locale.Default;
            DisplayMetrics = from?.DisplayMetrics ?? new Android.Util.DisplayMetrics();
        }

        public Configuration Configuration { get; }
        public Android.Util.DisplayMetrics DisplayMetrics { get; }

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            Configuration.Locale = config.Locale;
        }
    }
}

namespace Android.Util
{
    /// <summary>The display of the device: its width in pixels and its density (pixels per dp).</summary>
    public sealed class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels = 1080;
        public float Density = 3f;
    }
}
