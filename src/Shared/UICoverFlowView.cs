/*
 * Shows managed child views as pages of a native cover-flow pager. viewList holds the managed
 * views, and mAndroidViewsList mirrors their AndroidView objects in the same order. Every add or
 * remove rebuilds that mirror and pushes it to the pager. The current page is tracked in
 * pageIndex, which both the PageIndex setter and the pager's click and position callbacks update.
 * Those callbacks also raise OnCoverFlowViewClickEvent and OnSelectChangeEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Renveto.Widget.CoverFlowViewPager;

namespace Shared
{
    public class UICoverFlowView : View
    {
        /// <summary>
        /// The same list instance is given to the pager in the constructor and is refilled in
        /// UpdateViewsList, so it must stay in step with viewList.
        /// </summary>
        private List<Android.Views.View> mAndroidViewsList = new List<Android.Views.View>();
        private List<View> viewList = new List<View>();

        /// <summary>
        /// This is updated by the PageIndex setter and by the gallery callbacks, so it also
        /// reflects user swipes and taps.
        /// </summary>
        private int pageIndex;

        public Action<int> OnSelectChangeEvent;
        public Action<int> OnCoverFlowViewClickEvent;
        private OnSelectChangeListener mOnSelectChangeListener;

        private RENVETOCoverFlowViewPager mRENVETOCoverFlowViewPager
        {
            get { return this.AndroidView as RENVETOCoverFlowViewPager; }
            set { this.AndroidView = value; }
        }

        private ViewGroup PlaceholderParent { get; set; }

        public UICoverFlowView()
        {
            mRENVETOCoverFlowViewPager = new RENVETOCoverFlowViewPager(Application.Activity);
            // The pager starts with the still-empty shared list. Pages appear only after
            // AddChidren triggers UpdateViewsList.
            mRENVETOCoverFlowViewPager.InitBanner(mAndroidViewsList, true,15)
                                  .AddPageMargin(0, 100)
                                  .FinishConfig()
                                  .AddGalleryListener(new OnSelectChangeListener(this));
            // Children get this standalone ViewGroup as their Parent.
            PlaceholderParent = new ViewGroup();
        }

        private void UpdateViewsList()
        {
            // The list is rebuilt from scratch on every change, so page order always matches
            // viewList and removed views drop out.
            mAndroidViewsList.Clear();
            foreach (var item in viewList)
            {
                mAndroidViewsList.Add(item.AndroidView);
            }
            mRENVETOCoverFlowViewPager.UpdateViewsList(mAndroidViewsList);
        }

        public int PageIndex
        {
            get
            {
                return pageIndex;
            }
            set
            {
                // Out-of-range values are ignored and leave the current page unchanged. With 3
                // pages, 3 and -1 are dropped and 2 is applied. With no pages, every value is
                // dropped.
                if (value < 0 || viewList.Count <= value)
                {
                    return;
                }
                pageIndex = value;
                mRENVETOCoverFlowViewPager.SetCurrentItem(pageIndex);
            }
        }

        /// <summary>
        /// Removes the page from the list and from the pager.
        /// </summary>
        public void Remove(View view)
        {
            if (view == null)
            {
                return;
            }
            // Removing a view that is not in the list still rebuilds the pager, which leaves the
            // pages unchanged.
            viewList.Remove(view);
            UpdateViewsList();
        }

        public void AddChidren(View view)
        {
            view.Parent = this.PlaceholderParent;
            viewList.Add(view);

            UpdateViewsList();
            // Refresh runs after the view is parented and in the pager. For a ViewGroup its direct
            // children are refreshed too, but deeper descendants are not.
            view.Refresh();
            if (view is ViewGroup)
            {
                var viewgroup = (ViewGroup)view;
                for (int i = 0; i < viewgroup.ChildrenCount; i++)
                {
                    viewgroup.GetChildren(i).Refresh();
                }
            }
        }

        public void RemoveAll()
        {
            viewList.Clear();
            UpdateViewsList();
        }

        public void RemoveAt(int index)
        {
            // Out-of-range indexes are ignored, because GetChildren returns null for them.
            if (GetChildren(index) != null)
            {
                // List.Remove deletes the first matching entry. If the same view was added twice,
                // the earlier copy is removed even when index points at the later one.
                viewList.Remove(GetChildren(index));
                UpdateViewsList();
            }
        }

        public View GetChildren(int index)
        {
            // Valid indexes run from 0 to Count-1. Anything else returns null instead of throwing.
            if ((viewList.Count - 1) < index || index < 0)
            {
                return null;
            }
            return viewList[index];
        }

        public class OnSelectChangeListener : Java.Lang.Object, RENVETOCoverFlowViewPager.IOnClickGalleryListener
        {
            UICoverFlowView _UICoverFlowView;
            public OnSelectChangeListener(UICoverFlowView view)
            {
                _UICoverFlowView = view;
            }

            public void OnGalleryClick(int p0)
            {
                _UICoverFlowView.OnCoverFlowViewClickEvent?.Invoke(p0);
                // The event fires before pageIndex is updated, so handlers that read PageIndex
                // still see the previous page.
                _UICoverFlowView.pageIndex = p0;
            }

            public void OnGalleryPositionChange(int p0)
            {
                // The same ordering applies here: handlers run before pageIndex changes.
                _UICoverFlowView.OnSelectChangeEvent?.Invoke(p0);
                _UICoverFlowView.pageIndex = p0;
            }
        }
    }
}
