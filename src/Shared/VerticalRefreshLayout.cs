/*
 * Wraps SmartRefreshLayout to give a vertically scrolling container with pull-to-refresh. The
 * nesting is refresh layout, then ScrollView, then a vertical linear layout that serves as
 * realViewGroup. A user pull or BeginHeaderRefreshing leads the listener to raise
 * BeginHeaderRefreshingAction. The refresh then stays in the Refreshing state until
 * EndHeaderRefreshing finishes it. Width and Height setters resize the inner linear layout once
 * IsCanRefresh allows it.
 */
using Android.Content;
using Android.Widget;
using Com.Scwang.Smartrefresh.Layout.Api;
using Com.Scwang.Smartrefresh.Layout.Header;
using Com.Scwang.Smartrefresh.Layout.Listener;
using System;

namespace Shared
{
    public class VerticalRefreshLayout : ViewGroup
    {
        /// <summary>
        /// This is raised for every refresh, whether it started from a user pull or from
        /// AutoRefresh in BeginHeaderRefreshing.
        /// </summary>
        public Action BeginHeaderRefreshingAction;

        private ScrollView mAndroidRefreshScrolView;
        private Com.Scwang.Smartrefresh.Layout.SmartRefreshLayout mSmartRefreshLayout;

        private OnRefreshListener mOnRefreshListener;

        public VerticalRefreshLayout()
        {
            mSmartRefreshLayout = new Com.Scwang.Smartrefresh.Layout.SmartRefreshLayout(Application.Activity);
            ClassicsHeader classicsHeader = new ClassicsHeader(Application.Activity);
            classicsHeader.SetEnableLastTime(false);//Disable last time view
            mSmartRefreshLayout.SetRefreshHeader(classicsHeader);
            mOnRefreshListener = new OnRefreshListener(this);
            mSmartRefreshLayout.SetOnRefreshListener(mOnRefreshListener);

            viewGroup = mSmartRefreshLayout;

            // A ScrollView takes a single child, so all content goes into the one vertical linear
            // layout added below.
            mAndroidRefreshScrolView = new ScrollView(Application.Activity, null);
            viewGroup.AddView(mAndroidRefreshScrolView);


            realViewGroup = new AndroidLinearLayout(Application.Activity, this);
            (realViewGroup as AndroidLinearLayout).Orientation = Orientation.Vertical;
            mAndroidRefreshScrolView.AddView(realViewGroup);

            // Header refresh starts enabled. IsCanHeaderRefresh is private, so only this class can
            // change it.
            _isCanHeaderRefresh = true;
        }


        public override int Width
        {
            get
            {
                return base.Width;
            }

            set
            {
                base.Width = value;
                // Sizes go to the inner content layout, not to the refresh layout or the scroll
                // view, and only once IsCanRefresh is true.
                if (!IsCanRefresh)
                {
                    return;
                }
                var layoutParams = realViewGroup.LayoutParameters;
                layoutParams.Width = this.Width;
                realViewGroup.LayoutParameters = layoutParams;
            }
        }

        public override int Height
        {
            get
            {
                return base.Height;
            }

            set
            {
                base.Height = value;
                if (!IsCanRefresh)
                {
                    return;
                }
                var layoutParams = realViewGroup.LayoutParameters;
                layoutParams.Height = this.Height;
                realViewGroup.LayoutParameters = layoutParams;
            }
        }



        bool _isCanHeaderRefresh;
        bool IsCanHeaderRefresh
        {
            get
            {
                return _isCanHeaderRefresh;
            }

            set
            {
                _isCanHeaderRefresh = value;
            }
        }

        public void BeginHeaderRefreshing()
        {
            // While header refresh is disabled, the call does nothing.
            if (IsCanHeaderRefresh == false)
            {
                return;
            }
            // AutoRefresh is skipped while a refresh is already running, so repeated calls don't
            // start another one.
            if (mSmartRefreshLayout.State != Com.Scwang.Smartrefresh.Layout.Constant.RefreshState.Refreshing)
            {
                mSmartRefreshLayout.AutoRefresh();
            }
        }

        public void EndHeaderRefreshing()
        {
            if (IsCanHeaderRefresh == false)
            {
                return;
            }
            // FinishRefresh is called only in the Refreshing state. Any other state is left alone.
            if (mSmartRefreshLayout.State == Com.Scwang.Smartrefresh.Layout.Constant.RefreshState.Refreshing)
            {
                mSmartRefreshLayout.FinishRefresh();
            }
        }

        public bool VerticalScrollBarEnabled
        {
            get
            {
                // This reflects the ScrollView's scroll bar, not the refresh layout's.
                return mAndroidRefreshScrolView.VerticalScrollBarEnabled;
            }
            set
            {
                mAndroidRefreshScrolView.VerticalScrollBarEnabled = value;
            }
        }

        public class OnRefreshListener : Java.Lang.Object, IOnRefreshListener
        {
            VerticalRefreshLayout _VerticalRefreshLayout;
            public OnRefreshListener(VerticalRefreshLayout view)
            {
                _VerticalRefreshLayout = view;
            }
            public void OnRefresh(IRefreshLayout p0)
            {
                // The refresh layout passed in is ignored. The action takes no arguments.
                _VerticalRefreshLayout.BeginHeaderRefreshingAction?.Invoke();
            }
        }
    }
}
