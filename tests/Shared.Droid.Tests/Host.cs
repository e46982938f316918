using Android.Content;
using Android.Views;
using Android.Widget;
using Shared;
using Xunit;

// The controls share Application.Activity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shared.Droid.Tests
{
    /// <summary>Plays the host: starts the app's activity and gives touches and parents.</summary>
    internal static class Host
    {
        /// <summary>A fresh device, set up by device (the user's and the system's part), then the app started.</summary>
        public static BaseActivity Start(System.Action device = null)
        {
            Stubs.Device.Reset();
            device?.Invoke();
            new Context().StartActivity(new Intent(null, typeof(BaseActivity)));
            return (BaseActivity)Application.Activity;
        }

        /// <summary>A parent for controls, its native view a FrameLayout.</summary>
        public static ViewGroup Parent() => new ViewGroup { viewGroup = new FrameLayout(Application.Activity) };

        public static MotionEvent Touch(MotionEventActions action, float x, float y, long time = 0) =>
            MotionEvent.Obtain(0, time, action, x, y, 0);

        /// <summary>A finger put down, moved in steps of 10 ms, and lifted.</summary>
        public static void Drag(Android.Views.View view, float x0, float y0, float x1, float y1, int steps = 5)
        {
            view.DispatchTouchEvent(Touch(MotionEventActions.Down, x0, y0));
            for (int i = 1; i <= steps; i++)
                view.DispatchTouchEvent(Touch(MotionEventActions.Move, x0 + (x1 - x0) * i / steps, y0 + (y1 - y0) * i / steps, i * 10));
            view.DispatchTouchEvent(Touch(MotionEventActions.Up, x1, y1, steps * 10 + 10));
        }
    }
}
