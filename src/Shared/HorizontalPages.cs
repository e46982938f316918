using System;
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// 横向分页：页面并排，左右滑动翻页，两侧露出相邻页面。
    /// Horizontal pager: its native view is an InnerHorizontalPages, which lays the pages out,
    /// scrolls them and reports here.
    /// </summary>
    public class HorizontalPages : ViewGroup
    {
        private InnerHorizontalPages innerHorizontalPages;

        /// <summary>
        /// 页面（按添加顺序）
        /// </summary>
        public List<View> viewList = new List<View>();

        /// <summary>
        /// 是否正在滑动或翻页动画中
        /// </summary>
        public bool isScrolling;

        /// <summary>
        /// 是否设置了左右两侧图片（内部分页的前两个子视图）
        /// </summary>
        public bool IsSetLeftAndRightImageView;

        /// <summary>
        /// 翻页：分页控件，新页码
        /// </summary>
        public Action<HorizontalPages, int> PageChange;

        /// <summary>
        /// 开始滑动 / 滑动结束
        /// </summary>
        public Action StartScrollAction;
        public Action EndScrollAction;

        public HorizontalPages()
        {
            innerHorizontalPages = new InnerHorizontalPages(Application.Activity, this);
            viewGroup = innerHorizontalPages;
            realViewGroup = innerHorizontalPages;
            RefreshSize();
        }

        public override int Width
        {
            get { return base.Width; }
            set
            {
                base.Width = value;
                RefreshSize();
            }
        }

        public override int Height
        {
            get { return base.Height; }
            set
            {
                base.Height = value;
                RefreshSize();
            }
        }

        /// <summary>
        /// The pager needs its size before it has a parent: page width and page heights come from
        /// the inner pager's LayoutParameters.
        /// </summary>
        private void RefreshSize()
        {
            innerHorizontalPages.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(Width, Height);
            innerHorizontalPages.RefreshPageWidth();
        }

        /// <summary>
        /// 当前页；设置时直接跳到该页（负数忽略，过大取最后一页）
        /// </summary>
        public int PageIndex
        {
            get { return innerHorizontalPages.CurrentScreen; }
            set { innerHorizontalPages.SetSelection(value); }
        }

        /// <summary>
        /// 添加页面：页宽为分页宽度减去两侧边距 2 × (TCBJ + JMBJ)，高度同分页；内部分页的
        /// AddView 重新排列页面。
        /// </summary>
        public override void AddChidren(View view)
        {
            view.Width = Width - 2 * (innerHorizontalPages.TCBJ + innerHorizontalPages.JMBJ);
            view.Height = Height;
            viewList.Add(view);
            base.AddChidren(view);
        }

        /// <summary>
        /// 左右两侧图片：须在添加页面之前设置，成为内部分页的前两个子视图。
        /// Side images, placed just outside the first and last pages.
        /// </summary>
        public void SetLeftAndRightImageView(ImageView left, ImageView right)
        {
            IsSetLeftAndRightImageView = true;
            innerHorizontalPages.AddView(left.AndroidView);
            innerHorizontalPages.AddView(right.AndroidView);
        }
    }
}
