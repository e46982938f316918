// Stand-in for SmartRefreshLayout (com.scwang.smartrefresh; its NuGet binding needs a real
// Android): a layout whose header refreshes when a finger pulls it down far enough, or when
// AutoRefresh is called; it tells its listener and stays refreshing until FinishRefresh.
using Android.Content;
using Android.Views;
using Com.Scwang.Smartrefresh.Layout.Api;
using Com.Scwang.Smartrefresh.Layout.Constant;
using Com.Scwang.Smartrefresh.Layout.Listener;

namespace Com.Scwang.Smartrefresh.Layout
{
    public class SmartRefreshLayout : ViewGroup, IRefreshLayout
    {
        IOnRefreshListener listener;
        float downY;

        public SmartRefreshLayout(Context context) : base(context) { }

        public RefreshState State { get; private set; } = RefreshState.None;

        public IRefreshHeader RefreshHeader { get; private set; }

        public void SetRefreshHeader(IRefreshHeader header) => RefreshHeader = header;

        public void SetOnRefreshListener(IOnRefreshListener listener) => this.listener = listener;

        public bool AutoRefresh()
        {
            if (State != RefreshState.None)
                return false;
            State = RefreshState.Refreshing;
            listener?.OnRefresh(this);
            return true;
        }

        public void FinishRefresh() => State = RefreshState.None;

        /// <summary>A pull of the header's height (60 dp) or more refreshes on release.</summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
                downY = e.GetY();
            else if (e.Action == MotionEventActions.Up && e.GetY() - downY >= 60 * Context.Resources.DisplayMetrics.Density)
                AutoRefresh();
            return true;
        }
    }
}

namespace Com.Scwang.Smartrefresh.Layout.Constant
{
    public enum RefreshState
    {
        None,
        Refreshing,
    }
}

namespace Com.Scwang.Smartrefresh.Layout.Api
{
    public interface IRefreshLayout : Android.Runtime.IJavaObject { }

    public interface IRefreshHeader : Android.Runtime.IJavaObject { }
}

namespace Com.Scwang.Smartrefresh.Layout.Listener
{
    public interface IOnRefreshListener : Android.Runtime.IJavaObject
    {
        void OnRefresh(IRefreshLayout p0);
    }
}

namespace Com.Scwang.Smartrefresh.Layout.Header
{
    public class ClassicsHeader : ViewGroup, Api.IRefreshHeader
    {
        public ClassicsHeader(Context context) : base(context) { }

        public bool EnableLastTime { get; private set; } = true;

        public void SetEnableLastTime(bool enable) => EnableLastTime = enable;
    }
}
