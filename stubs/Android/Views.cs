// Stand-in for the Android host's views (android.view): a view keeps its layout params, size,
// position, scroll and parent; a group keeps its children. Draw(Canvas) is the host's frame,
// explicit sizes in LayoutParameters are the layout pass, and touches arrive through
// DispatchTouchEvent as a finger's would.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public interface IViewParent
    {
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public enum GravityFlags
    {
        Start = 0x00800003,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        float x, y;

        MotionEvent() { }

        public MotionEventActions Action { get; private set; }
        public long EventTime { get; private set; }

        public float GetX() => x;
        public float GetY() => y;

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) =>
            new MotionEvent { EventTime = eventTime, Action = action, x = x, y = y };
    }

    public sealed class ViewConfiguration : Java.Lang.Object
    {
        readonly float density;

        ViewConfiguration(Context context) { density = context.Resources.DisplayMetrics.Density; }

        public static ViewConfiguration Get(Context context) => new ViewConfiguration(context);

        /// <summary>The device's touch slop, 8 dp.</summary>
        public int ScaledTouchSlop => (int) (8 * density + 0.5f);

        /// <summary>The device's maximum fling velocity, 8000 dp a second.</summary>
        public int ScaledMaximumFlingVelocity => (int) (8000 * density + 0.5f);
    }

    public class View : Java.Lang.Object
    {
        ViewGroup.LayoutParams layoutParameters;
        float x, y;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public IViewParent Parent { get; internal set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }
        public int PaddingRight => 0;
        public int HorizontalFadingEdgeLength => 0;
        public float Alpha { get; set; } = 1;
        public bool VerticalScrollBarEnabled { get; set; } = true;

        public event EventHandler<ScrollChangeEventArgs> ScrollChange;

        /// <summary>Setting them is the layout pass: explicit sizes become the view's size.</summary>
        public ViewGroup.LayoutParams LayoutParameters {
            get => layoutParameters;
            set {
                layoutParameters = value;
                int oldWidth = Width, oldHeight = Height;
                if (value.Width >= 0)
                    Width = value.Width;
                if (value.Height >= 0)
                    Height = value.Height;
                if (Width != oldWidth || Height != oldHeight)
                    OnSizeChanged(Width, Height, oldWidth, oldHeight);
            }
        }

        public float GetX() => x;
        public void SetX(float value) => x = value;
        public float GetY() => y;
        public void SetY(float value) => y = value;

        /// <summary>Nothing is rendered here, so the colour is not kept.</summary>
        public void SetBackgroundColor(Color color) { }

        /// <summary>The host draws when it runs a frame (Draw); nothing else is due here.</summary>
        public void Invalidate() { }
        public void PostInvalidate() { }

        /// <summary>The host's frame.</summary>
        public void Draw(Canvas canvas)
        {
            ComputeScroll();
            OnDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        public virtual void ComputeScroll() { }

        public void ScrollTo(int x, int y)
        {
            if (x == ScrollX && y == ScrollY)
                return;
            int oldX = ScrollX, oldY = ScrollY;
            ScrollX = x;
            ScrollY = y;
            ScrollChange?.Invoke(this, new ScrollChangeEventArgs(x, y, oldX, oldY));
        }

        public void ScrollBy(int x, int y) => ScrollTo(ScrollX + x, ScrollY + y);

        public virtual bool DispatchTouchEvent(MotionEvent e) => OnTouchEvent(e);
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public sealed class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            {
                ScrollX = scrollX;
                ScrollY = scrollY;
                OldScrollX = oldScrollX;
                OldScrollY = oldScrollY;
            }

            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();
        bool disallowIntercept, intercepting;

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, child.LayoutParameters ?? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent));

        public void AddView(View child, LayoutParams layoutParams)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            children.Add(child);
            child.Parent = this;
            child.LayoutParameters = layoutParams;
        }

        public void RemoveView(View child)
        {
            if (children.Remove(child))
                child.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            this.disallowIntercept = disallowIntercept;
            Parent?.RequestDisallowInterceptTouchEvent(disallowIntercept);
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        /// <summary>Asks OnInterceptTouchEvent until it takes the gesture, then gives the event to OnTouchEvent.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
                intercepting = disallowIntercept = false;
            if (!intercepting && !disallowIntercept)
                intercepting = OnInterceptTouchEvent(e);
            return OnTouchEvent(e);
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public int Width;
            public int Height;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }
        }
    }
}

namespace Android.Views.InputMethods
{
    /// <summary>Named by a using of the controls; nothing of it is called.</summary>
    public sealed class InputMethodManager { }
}
