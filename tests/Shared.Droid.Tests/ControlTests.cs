/*
 * Tests the custom views by drawing them onto a recording Canvas and checking its Drawings, and by
 * dispatching touches and drags. The views tested are the gradient mask, the progress loading
 * view, the drawer layout, the refresh layout and the seek bar's throttle. The progress and
 * seek-bar tests depend on real time through Thread.Sleep and a Stopwatch.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Graphics;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Com.Scwang.Smartrefresh.Layout;
using Com.Scwang.Smartrefresh.Layout.Constant;
using Xunit;

namespace Shared.Droid.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so Host.Start runs before every test.
        /// </summary>
        public ControlTests() => Host.Start();

        /// <summary>
        /// Draws the view's Android view onto a fresh Canvas and returns the Canvas, so its
        /// recorded Drawings can be checked.
        /// </summary>
        static Canvas Frame(Shared.View view)
        {
            var canvas = new Canvas();
            view.AndroidView.Draw(canvas);
            return canvas;
        }

        [Fact]
        public void GradientMaskViewDrawsItsGradientAndPassesTouches()
        {
            var mask = new GradientMaskView { Width = 300, Height = 600 };
            Host.Parent().AddChidren(mask);

            var rect = Assert.Single(Frame(mask).Drawings);
            // One rectangle covers the whole 300 by 600 view.
            Assert.Equal(new float[] { 0, 0, 300, 600 }, rect.Values);
            var gradient = Assert.IsType<LinearGradient>(rect.Shader);
            // The gradient runs vertically from the top (0, 0) to the bottom (0, 600).
            Assert.Equal(new float[] { 0, 0, 0, 600 }, gradient.Points);
            // The default colors are black at alpha 0x00, 0x40, 0x80 and 0xCC. Values above
            // 0x7FFFFFFF become negative ints.
            Assert.Equal(new[] { 0x00000000, 0x40000000, unchecked((int)0x80000000), unchecked((int)0xCC000000) }, gradient.Colors);

            mask.GradientColors = new uint[] { 0xFF112233, 0x00FFFFFF };
            Assert.Equal(new[] { unchecked((int)0xFF112233), 0x00FFFFFF }, ((LinearGradient)Frame(mask).Drawings[0].Shader).Colors);
            // A one-color array is ignored and the previous two colors stay.
            mask.GradientColors = new uint[] { 0xFF445566 };
            Assert.Equal(new[] { unchecked((int)0xFF112233), 0x00FFFFFF }, ((LinearGradient)Frame(mask).Drawings[0].Shader).Colors);

            mask.IsShow = false;
            Assert.Empty(Frame(mask).Drawings);

            MotionEvent touched = null;
            mask.OnTouchEvent = e => touched = e;
            // The touch still reaches OnTouchEvent as the same object.
            var down = Host.Touch(MotionEventActions.Down, 5, 5);
            mask.AndroidView.DispatchTouchEvent(down);
            Assert.Same(down, touched);
        }

        static ProgressLoading Loading(Shared.ViewGroup parent)
        {
            var loading = new ProgressLoading { Width = 200, Height = 200 };
            parent.AddChidren(loading);
            return loading;
        }

        [Fact]
        public void ProgressLoadingFillsThenResetsAndLeaves()
        {
            var parent = Host.Parent();
            var loading = Loading(parent);
            var sweeps = new List<float>();
            var watch = Stopwatch.StartNew();
            loading.StartLoading(100);
            // Polls every 20 ms, for at most 5 s, until the view detaches itself. Values[5] of
            // each drawing is collected as the sweep.
            while (loading.Parent != null && watch.ElapsedMilliseconds < 5000)
            {
                sweeps.AddRange(Frame(loading).Drawings.Select(d => d.Values[5]));
                Thread.Sleep(20);
            }
            // 100 ms was asked for, yet the run must last at least 500 ms.
            Assert.True(watch.ElapsedMilliseconds >= 500, "a time under 500 ms runs as 500");
            Assert.Null(loading.Parent);
            Assert.Equal(0, parent.ChildrenCount);
            Assert.Equal(0, loading.Progress);
            Assert.True(sweeps.Count > 3 && sweeps.Last() > sweeps.First());
            // Along with the check above, this requires the sweep never to shrink and to end
            // larger than it began.
            Assert.Equal(sweeps.OrderBy(s => s), sweeps);

            var staying = Loading(parent);
            // With IsNeedRemove false, the view stays in its parent after finishing and draws
            // nothing.
            staying.IsNeedRemove = false;
            staying.StartLoading(500);
            Thread.Sleep(1500);
            Assert.Same(parent, staying.Parent);
            Assert.Empty(Frame(staying).Drawings);

            var hidden = Loading(parent);
            hidden.StartLoading(3000);
            Thread.Sleep(100);
            // Restarting mid-run keeps the view attached with some progress. HideLoading then
            // detaches it at once and resets Progress to 0.
            hidden.StartLoading(3000);
            Thread.Sleep(300);
            Assert.Same(parent, hidden.Parent);
            Assert.True(hidden.Progress > 0);
            hidden.HideLoading();
            Assert.Null(hidden.Parent);
            Assert.Equal(0, hidden.Progress);
        }

        [Fact]
        public void UIDrawerLayoutOpensClosesAndLocksItsLeftPanel()
        {
            var drawer = new UIDrawerLayout();
            var native = (DrawerLayout)drawer.AndroidView;
            var left = new GradientMaskView();
            drawer.AddLeftView(left);
            // The left view's parent is child 1 of the DrawerLayout and the main view's parent is
            // child 0.
            Assert.Same(native.GetChildAt(1), left.AndroidView.Parent);
            var main = new GradientMaskView();
            drawer.AddChidren(main);
            Assert.Same(native.GetChildAt(0), main.AndroidView.Parent);

            int start = (int)GravityFlags.Start;
            drawer.OpenLeftMenu();
            Assert.True(native.IsDrawerOpen(start));
            drawer.CloseLeftMenu();
            Assert.False(native.IsDrawerOpen(start));

            // Lock mode stops the edge drag from x 5 to 500 opening the drawer.
            drawer.IsDrawerLockMode = true;
            Host.Drag(native, 5, 300, 500, 300);
            Assert.False(native.IsDrawerOpen(start));
            drawer.IsDrawerLockMode = false;
            Host.Drag(native, 5, 300, 500, 300);
            Assert.True(native.IsDrawerOpen(start));
        }

        [Fact]
        public void VerticalRefreshLayoutRefreshesOnPullAndOnRequest()
        {
            var layout = new VerticalRefreshLayout();
            var native = (SmartRefreshLayout)layout.AndroidView;
            int fired = 0;
            layout.BeginHeaderRefreshingAction = () => fired++;

            // A pull from y 10 to 400 fires the action once. BeginHeaderRefreshing during that
            // refresh does not fire again, and it only fires after EndHeaderRefreshing resets the
            // state to None.
            Host.Drag(native, 100, 10, 100, 400);
            Assert.Equal(1, fired);
            layout.BeginHeaderRefreshing();
            Assert.Equal(1, fired);
            layout.EndHeaderRefreshing();
            Assert.Equal(RefreshState.None, native.State);
            layout.BeginHeaderRefreshing();
            Assert.Equal(2, fired);
            Assert.Equal(RefreshState.Refreshing, native.State);

            var child = new GradientMaskView();
            layout.AddChidren(child);
            // A child is placed in a vertical LinearLayout inside a ScrollView inside the
            // SmartRefreshLayout.
            var column = Assert.IsType<AndroidLinearLayout>(child.AndroidView.Parent);
            Assert.Equal(Orientation.Vertical, column.Orientation);
            Assert.Same(native, ((ScrollView)column.Parent).Parent);
        }

        [Fact]
        public void BaseSeekBarThrottlesProgressEvents()
        {
            var bar = new BaseSeekBar { ProgressChangeDelayTime = 100 };
            // The first call returns false, a second call within 100 ms returns true, and a call
            // after 150 ms returns false again.
            Assert.False(bar.IsProgressChangeDelay());
            Assert.True(bar.IsProgressChangeDelay());
            Thread.Sleep(150);
            Assert.False(bar.IsProgressChangeDelay());
        }
    }
}
