/*
 * Drives a HorizontalPages control through its native InnerHorizontalPages view. The constructor
 * builds three pages under a watching parent and records the page-change, start and end callbacks.
 * Touch and Host.Drag send motion events straight to the inner view, and Frames keeps drawing so
 * the settle animation can run. Each test then checks ScrollX, the reported page, the page heights
 * and whether the parent was asked not to intercept.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Xunit;

namespace Shared.Droid.Tests
{
    public class HorizontalPagesTests
    {
        /// <summary>A parent that remembers whether its child asked it not to intercept.</summary>
        class Watcher : FrameLayout
        {
            public Watcher() : base(Application.Activity) { }
            public bool Disallowed;
            /// <summary>
            /// Only the latest request is kept, so after Up the field shows whether the control let
            /// go of the parent.
            /// </summary>
            public override void RequestDisallowInterceptTouchEvent(bool disallow) => Disallowed = disallow;
        }

        readonly HorizontalPages pages;
        readonly InnerHorizontalPages inner;
        readonly Watcher parent;
        readonly ImageView image;
        readonly List<int> changes = new List<int>();
        int starts, ends;
        object sender;

        // 1080 wide with TCBJ 100 and JMBJ 20: pages 840 wide at X 120, 980, 1840.
        public HorizontalPagesTests()
        {
            Host.Start();
            (pages, parent, image) = (new HorizontalPages(), new Watcher(), new ImageView { Tag = "R" });
            // The tests dispatch touches to this native view and draw it directly, rather than
            // going through the wrapper.
            inner = (InnerHorizontalPages)pages.viewGroup;
            inner.JMBJ = 20;
            pages.Width = 1080;
            pages.Height = 600;
            // Makes a Watcher the control's native parent, so the drag test can see the intercept
            // requests.
            new ViewGroup { viewGroup = parent }.AddChidren(pages);
            for (int i = 0; i < 3; i++)
            {
                var page = Host.Parent();
                // Only page 0 gets a nested group of two images. The second of them, image, shows
                // that resizing a page also reaches the views inside it.
                if (i == 0)
                {
                    var group = Host.Parent();
                    group.AddChidren(new ImageView());
                    group.AddChidren(image);
                    page.AddChidren(group);
                }
                pages.AddChidren(page);
            }
            pages.PageChange = (p, i) => { sender = p; changes.Add(i); };
            pages.StartScrollAction = () => starts++;
            pages.EndScrollAction = () => ends++;
        }

        void Touch(MotionEventActions action, float x, long time = 0) => inner.DispatchTouchEvent(Host.Touch(action, x, 300, time));

        /// <summary>Draws frames until done or ms pass; returns the ScrollX of each frame.</summary>
        List<int> Frames(Func<bool> done, int ms = 2000)
        {
            var scrolls = new List<int>();
            var watch = Stopwatch.StartNew();
            // done is checked before each frame, and the 20 ms sleep lets the animation clock move
            // on. One more frame is drawn after the loop, including on timeout. The result is
            // empty when done is already true at the start.
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                inner.Draw(new Canvas());
                scrolls.Add(inner.ScrollX);
                Thread.Sleep(20);
            }
            inner.Draw(new Canvas());
            return scrolls;
        }

        int[] Heights() => pages.viewList.Select(p => p.AndroidView.Height).ToArray();

        [Fact]
        public void LeftwardDragAnimatesToNextPageAndReports()
        {
            Host.Drag(inner, 800, 300, 500, 300);
            Assert.Equal(1, starts);
            Assert.Equal(240, inner.ScrollX);

            // After release the animation must pass through values between the drag point and page
            // 1's offset before the change is reported. That offset is 980 - 120 = 860.
            var scrolls = Frames(() => changes.Count > 0);
            Assert.Contains(scrolls, x => x > 240 && x < 860);
            Assert.Equal(980 - 120, inner.ScrollX);
            Assert.Equal(new[] { 1 }, changes);
            Assert.Same(pages, sender);
            Assert.Equal(1, pages.PageIndex);
            Assert.Equal((1, 1), (starts, ends));
        }

        [Fact]
        public void ShortOrBlockedDragsStayOnTheirPage()
        {
            Host.Drag(inner, 500, 300, 460, 300);
            // A 40 px drag leaves ScrollX at 8. With no page change it then animates back to 0.
            Assert.Equal(8, inner.ScrollX);
            Frames(() => false, 700);
            Assert.Equal(0, inner.ScrollX);

            // A rightward drag on the first page has no page before it, so nothing scrolls and no
            // start is reported.
            Host.Drag(inner, 300, 300, 600, 300);
            Assert.Equal(0, inner.ScrollX);
            Frames(() => false, 700);
            Assert.Empty(changes);
            Assert.Equal(0, starts);
            Assert.Equal(0, pages.PageIndex);
        }

        [Fact]
        public void SettingThePageClampsToTheLastAndIgnoresNegatives()
        {
            // 7 is clamped to the last index 2, whose offset is 1840 - 120 = 1720. The later
            // negative index is ignored, with no new change reported.
            pages.PageIndex = 7;
            Frames(() => changes.Count > 0);
            Assert.Equal(2, pages.PageIndex);
            Assert.Equal(1840 - 120, inner.ScrollX);
            Assert.Equal(new[] { 2 }, changes);

            pages.PageIndex = -1;
            Frames(() => false, 700);
            Assert.Equal((2, 1720), (pages.PageIndex, inner.ScrollX));
            Assert.Single(changes);
        }

        [Fact]
        public void DraggingShrinksSidePagesAndHoldsTheParent()
        {
            // At rest the shown page has the full Height of 600, and the side pages are 40
            // shorter.
            Assert.Equal(new[] { 600, 560, 560 }, Heights());
            Touch(MotionEventActions.Down, 800);
            Touch(MotionEventActions.Move, 740, 10);
            Touch(MotionEventActions.Move, 310, 20);
            Assert.True(parent.Disallowed);
            // ScrollX 430 puts pages 0 and 1 430 px off their slot, half of the 860 of full shrink.
            Assert.Equal(430, inner.ScrollX);
            // Height falls linearly with the distance from the slot: 600 - 40 × 430 / 860 = 580. Y
            // centres the shorter page at (600 - 580) / 2 = 10, against 20 for a page that is
            // fully shrunk.
            Assert.Equal(new[] { 580, 580, 560 }, Heights());
            Assert.Equal(new[] { 10f, 10f, 20f }, pages.viewList.Select(p => p.Y));
            Assert.Equal(580, image.AndroidView.Height);

            // Lifting the finger releases the parent. The control then settles on page 1, and the
            // full and shrunk heights swap to match.
            Touch(MotionEventActions.Up, 310, 30);
            Assert.False(parent.Disallowed);
            Frames(() => changes.Count > 0);
            Assert.Equal(new[] { 560, 600, 560 }, Heights());
            Assert.Equal(560, image.AndroidView.Height);
        }
    }
}
