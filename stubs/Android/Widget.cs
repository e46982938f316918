// Stand-in for the Android host's layouts and widgets (android.widget): plain view groups that
// keep their children and settings.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public Orientation Orientation { get; set; }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class ImageView : Android.Views.View
    {
        public ImageView(Context context) : base(context) { }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>A toast shows its text on the device (Stubs.Device.Toasts).</summary>
    public sealed class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Stubs.Device.Toasts.Add(text);
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }
}
