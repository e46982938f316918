// Stand-in for the widget library's cover-flow pager,
// com.renveto.widget.coverflowviewpager.RENVETOCoverFlowViewPager (its maker's, not served): a view
// group that shows the given pages as its children, one of them current. A horizontal swipe past
// the touch slop moves one item and reports the new position; a tap clicks the current item.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Com.Renveto.Widget.CoverFlowViewPager
{
    public class RENVETOCoverFlowViewPager : ViewGroup
    {
        IOnClickGalleryListener listener;
        float downX, downY;

        public RENVETOCoverFlowViewPager(Context context) : base(context) { }

        public int CurrentItem { get; private set; }

        /// <summary>Shows the pages; the gallery look (isGallery, weight) is drawing, which is not done here.</summary>
        public RENVETOCoverFlowViewPager InitBanner(IList<View> views, bool isGallery, int weight)
        {
            UpdateViewsList(views);
            return this;
        }

        /// <summary>The margins place the pages when drawn, which is not done here.</summary>
        public RENVETOCoverFlowViewPager AddPageMargin(int pageMargin, int sideMargin) => this;

        public RENVETOCoverFlowViewPager FinishConfig() => this;

        public RENVETOCoverFlowViewPager AddGalleryListener(IOnClickGalleryListener l)
        {
            listener = l;
            return this;
        }

        public void UpdateViewsList(IList<View> views)
        {
            var pages = new List<View>(views);
            RemoveAllViews();
            foreach (var page in pages)
                AddView(page);
            SetCurrentItem(CurrentItem);
        }

        public void SetCurrentItem(int item) => CurrentItem = Math.Max(0, Math.Min(ChildCount - 1, item));

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down) {
                downX = e.GetX();
                downY = e.GetY();
            } else if (e.Action == MotionEventActions.Up && ChildCount > 0) {
                float dx = e.GetX() - downX, dy = e.GetY() - downY;
                int slop = ViewConfiguration.Get(Context).ScaledTouchSlop, was = CurrentItem;
                if (Math.Abs(dx) <= slop && Math.Abs(dy) <= slop) {
                    listener?.OnGalleryClick(CurrentItem);
                } else if (Math.Abs(dx) > Math.Abs(dy)) {
                    SetCurrentItem(CurrentItem + (dx < 0 ? 1 : -1));
                    if (CurrentItem != was)
                        listener?.OnGalleryPositionChange(CurrentItem);
                }
            }
            return true;
        }

        public interface IOnClickGalleryListener : IJavaObject
        {
            void OnGalleryClick(int p0);
            void OnGalleryPositionChange(int p0);
        }
    }
}
