/*
 * Places each widget under a fresh host parent and drives its native view with synthetic taps and
 * drags. It then checks the events the wrapper raises and the settings it passes down to the
 * native view. xUnit builds a new instance for each test, so the constructor starts a fresh
 * activity every time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Com.Renveto.Widget;
using Xunit;

namespace Shared.Droid.Tests
{
    public class WidgetTests
    {
        public WidgetTests() => Host.Start();

        /// <summary>
        /// Gives each widget a FrameLayout-backed parent before the test touches it.
        /// </summary>
        static T Placed<T>(T view) where T : Shared.View
        {
            Host.Parent().AddChidren(view);
            return view;
        }

        /// <summary>
        /// Down and Up at the same point 50 ms apart, with no Move in between.
        /// </summary>
        static void Tap(Android.Views.View view, float x, float y)
        {
            view.DispatchTouchEvent(Host.Touch(MotionEventActions.Down, x, y));
            view.DispatchTouchEvent(Host.Touch(MotionEventActions.Up, x, y, 50));
        }

        [Fact]
        public void CurtainSeekBarFollowsADragAndPassesItsSettings()
        {
            var bar = Placed(new CurtainSeekBar { Width = 500, Height = 60, MinValue = 10, MaxValue = 60, ProgressTextColor = 0xFF336699 });
            var native = (HDLOACCurtainSeekBar)bar.AndroidView;
            var events = new List<string>();
            bar.OnStartTrackingTouchEvent = (s, b) => events.Add("start " + b);
            bar.OnProgressChangedEvent = (s, p) => events.Add(p.ToString());
            bar.OnStopTrackingTouchEvent = (s, p) => events.Add("stop " + p);

            // Five 100 px steps over 500 px cover the range 10..60, so each step adds 50 / 5 = 10:
            // 20, 30, 40, 50, 60. The Up repeats 60 before the stop event.
            Host.Drag(native, 0, 30, 500, 30);
            Assert.Equal(new[] { "start True", "20", "30", "40", "50", "60", "60", "stop 60" }, events);
            Assert.Equal(500, bar.NowProgressX);
            bar.Progress = 35;
            Assert.Equal(35, native.Progress);
            // Position follows progress: (35 - 10) / 50 × 500 = 250.
            Assert.Equal(250, bar.NowProgressX);
            // The uint 0xFF336699 is read as ARGB: alpha 0xFF, then red, green and blue.
            Assert.Equal(Color.Argb(255, 0x33, 0x66, 0x99), native.ProgressTextColor);
        }

        [Fact]
        public void DiyImageSeekBarThrottlesMovesAndTakesAThumbImage()
        {
            var bar = Placed(new DiyImageSeekBar { Width = 500, Height = 60 });
            var native = (RENVETODiyImageSeekBar)bar.AndroidView;
            var events = new List<string>();
            bar.OnProgressChangedEvent = (s, p) => events.Add(p.ToString());
            bar.OnStopTrackingTouchEvent = (s, p) => events.Add("stop " + p);
            Host.Drag(native, 0, 30, 500, 30);
            // Of the drag's values, only 20 (the first 100 px of 500) and 100 reach the handler
            // before stop.
            Assert.Equal(new[] { "20", "100", "stop 100" }, events);

            var png = Path.GetTempFileName();
            var head = new byte[24];
            // Only a header is written: the PNG marker, then width 40 and height 30 in the low
            // bytes of the IHDR width (bytes 16–19) and height (bytes 20–23) fields. The thumb
            // bitmap's size comes from these.
            new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }.CopyTo(head, 0);
            head[19] = 40;
            head[23] = 30;
            File.WriteAllBytes(png, head);
            bar.ThumbImagePath = png;
            var thumb = native.BgBitmapButton;
            Assert.Equal(40, thumb.Width);
            bar.ThumbImagePath = png + ".missing";
            // A path that does not exist keeps the previous thumb bitmap.
            Assert.Same(thumb, native.BgBitmapButton);
            File.Delete(png);
        }

        [Fact]
        public void GestureLockViewReportsTheDrawnPointsAndShowsTheResult()
        {
            var lockView = Placed(new GestureLockView { Width = 300, Height = 300, LockViewCorrectColor = 0xFF00FF00, LockViewErrorColor = 0xFFFF0000 });
            var native = (Com.Renveto.Widget.Gesturelock.GestureLockView)lockView.AndroidView;
            string drawn = null;
            int count = 0;
            lockView.OnLockVerifyEvent = (s, n) => { drawn = s; count = n; };
            // A right-to-left drag at y 250 in ten steps passes three points, which are reported
            // as "987" with a count of 3.
            Host.Drag(native, 250, 250, 50, 250, 10);
            Assert.Equal("987", drawn);
            Assert.Equal(3, count);

            // The path colour switches between the error colour and the correct colour passed in
            // at creation.
            lockView.showCorrectStatus(false);
            Assert.Equal(Color.Argb(255, 255, 0, 0), native.PathColor);
            lockView.showCorrectStatus(true);
            Assert.Equal(Color.Argb(255, 0, 255, 0), native.PathColor);
        }

        [Fact]
        public void UICoverFlowViewShowsSwipesAndClicksItsPages()
        {
            var flow = new UICoverFlowView();
            var pager = (Android.Views.ViewGroup)flow.AndroidView;
            var pages = Enumerable.Range(0, 3).Select(i => new Shared.View { AndroidView = new Android.Views.View(Application.Activity) }).ToList();
            pages.ForEach(flow.AddChidren);
            IEnumerable<Android.Views.View> Shown() => Enumerable.Range(0, pager.ChildCount).Select(pager.GetChildAt);
            Assert.Equal(pages.Select(p => p.AndroidView), Shown());

            int selected = -1, clicked = -1;
            flow.OnSelectChangeEvent = i => selected = i;
            flow.OnCoverFlowViewClickEvent = i => clicked = i;
            // A 400 px leftward swipe moves to page 1 and reports it.
            Host.Drag(pager, 500, 200, 100, 200);
            Assert.Equal(1, selected);
            Assert.Equal(1, flow.PageIndex);
            Tap(pager, 300, 200);
            Assert.Equal(1, clicked);
            // There are only three pages, so index 3 is out of range and the page stays at 1.
            flow.PageIndex = 3;
            Assert.Equal(1, flow.PageIndex);

            // Removing by view, by index or all at once updates the pager's children the same way.
            flow.Remove(pages[0]);
            Assert.Equal(new[] { pages[1].AndroidView, pages[2].AndroidView }, Shown());
            flow.RemoveAt(0);
            Assert.Equal(new[] { pages[2].AndroidView }, Shown());
            flow.RemoveAll();
            Assert.Empty(Shown());
        }

        [Fact]
        public void UIPickerViewLinksOrFreesItsWheels()
        {
            var picker = Placed(new UIPickerView { Width = 600, Height = 700 });
            var native = picker.AndroidView;
            var reports = new List<(int, int, int)>();
            picker.OnSelectChangeEvent = (a, b, c) => reports.Add((a, b, c));
            picker.setPicker(new List<string> { "a", "b" }, new List<List<string>> { new List<string> { "a1", "a2" }, new List<string> { "b1", "b2", "b3" } });
            // In the linked mode, a drag on the left wheel at x 150 selects "b". The right wheel
            // at x 450 then reaches index 2, "b3", which exists only in b's list.
            Host.Drag(native, 150, 400, 150, 300);
            Host.Drag(native, 450, 600, 450, 100);
            picker.setPicker(new List<string> { "x" }, new List<List<string>> { new List<string>(), new List<string>() });
            // Replacing the data reports nothing; the next drag reports (1, 1, 0).
            Host.Drag(native, 450, 300, 450, 400);
            Assert.Equal(new[] { (1, 0, 0), (1, 2, 0), (1, 1, 0) }, reports);

            reports.Clear();
            picker.setNPicker(new List<string> { "a", "b" }, new List<string> { "c", "d" }, new List<string> { "e", "f", "g" });
            // In the free mode, the drag at x 500 sets the third wheel to 2. A later drag on the
            // first wheel keeps that 2.
            Host.Drag(native, 500, 400, 500, 200);
            Host.Drag(native, 100, 400, 100, 300);
            Assert.Equal(new[] { (0, 0, 2), (1, 0, 2) }, reports);
        }
    }
}
