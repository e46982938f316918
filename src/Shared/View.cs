using System;
using System.IO;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Shared
{
    /// <summary>
    /// Cross-platform view: wraps a native Android view (AndroidView) and keeps its size, which
    /// reaches the native layout params once the view has a parent.
    /// </summary>
    public class View
    {
        /// <summary>
        /// 触摸事件：原生视图把触摸交给包装视图
        /// </summary>
        public Action<MotionEvent> OnTouchEvent;

        private int width = Android.Views.ViewGroup.LayoutParams.WrapContent;
        private int height = Android.Views.ViewGroup.LayoutParams.WrapContent;

        /// <summary>
        /// 原生视图
        /// </summary>
        public Android.Views.View AndroidView { get; set; }

        /// <summary>
        /// 父视图；有父视图后尺寸才会刷新到原生视图
        /// </summary>
        public ViewGroup Parent { get; set; }

        public object Tag { get; set; }

        public bool IsCanRefresh
        {
            get { return Parent != null; }
        }

        public virtual int Width
        {
            get { return width; }
            set
            {
                width = value;
                Refresh();
            }
        }

        public virtual int Height
        {
            get { return height; }
            set
            {
                height = value;
                Refresh();
            }
        }

        /// <summary>
        /// 原生视图的位置
        /// </summary>
        public float X
        {
            get { return AndroidView.GetX(); }
            set { AndroidView.SetX(value); }
        }

        public float Y
        {
            get { return AndroidView.GetY(); }
            set { AndroidView.SetY(value); }
        }

        /// <summary>
        /// Applies the size to the native view's layout params, once the view has a parent.
        /// </summary>
        public void Refresh()
        {
            if (!IsCanRefresh || AndroidView == null)
            {
                return;
            }
            var layoutParams = AndroidView.LayoutParameters ?? new Android.Views.ViewGroup.LayoutParams(width, height);
            layoutParams.Width = width;
            layoutParams.Height = height;
            AndroidView.LayoutParameters = layoutParams;
        }

        public void RemoveFromParent()
        {
            var parent = Parent;
            if (parent == null)
            {
                return;
            }
            Parent = null;
            parent.RemoveChidren(this);
        }

        /// <summary>
        /// Called by the native view with each touch it gets.
        /// </summary>
        public void TouchEvent(MotionEvent e)
        {
            OnTouchEvent?.Invoke(e);
        }

        /// <summary>
        /// The image file at path as a drawable, or null when there is none.
        /// </summary>
        public Drawable getDrawable(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            var bitmap = BitmapFactory.DecodeFile(path);
            return bitmap == null ? null : new BitmapDrawable(Application.Activity?.Resources, bitmap);
        }
    }
}
