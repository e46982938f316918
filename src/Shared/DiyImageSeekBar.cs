/*
 * Wraps a native RENVETODiyImageSeekBar, created on Application.Activity and kept as the
 * AndroidView, and turns its listener callbacks into three EventHandler fields. During a drag,
 * progress callbacks pass through the base throttle, so only one per ProgressChangeDelayTime
 * reaches OnProgressChangedEvent. Releasing the thumb sends the current progress without the
 * throttle. The remaining properties forward values to the native view, unpacking uint colors as
 * 0xAARRGGBB first. Every property dereferences the native view, which the constructor creates
 * before anything else can run.
 */
using System;
using Android.Graphics;
using Android.Widget;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Com.Renveto.Widget;

namespace Shared
{
    /// <summary>
    /// Wrapper around RENVETODiyImageSeekBar that turns its listener callbacks into EventHandler
    /// events.
    /// </summary>
    public class DiyImageSeekBar : BaseSeekBar
    {

        private String thumbImagePath;//滑动按钮图片地址
        public EventHandler<int> OnProgressChangedEvent; //拖动时回调代理
        public EventHandler<int> OnStopTrackingTouchEvent; //停止滑动时回调代理
        public EventHandler<bool> OnStartTrackingTouchEvent; //开始滑动时回调代理

        /// <summary>
        /// Created once in __OnInit with a back reference to this instance, through which it reads
        /// the event fields and the throttle state.
        /// </summary>
        private OnProgressChangeListener mOnProgressChangeListener;

        public DiyImageSeekBar()
        {
            __OnInit();
        }

        /// <summary>
        /// Typed view of AndroidView; the as-cast yields null if AndroidView holds some other view.
        /// </summary>
        private RENVETODiyImageSeekBar mRENVETODiyImageSeekBar
        {
            get { return AndroidView as RENVETODiyImageSeekBar; }
            set { AndroidView = value; }
        }

        void __OnInit()
        {
            // Must come first: every property and the listener setup below go through this native
            // view.
            mRENVETODiyImageSeekBar = new RENVETODiyImageSeekBar(Application.Activity);

            mOnProgressChangeListener = new OnProgressChangeListener(this);
            mRENVETODiyImageSeekBar.SetOnProgressChangeListener(mOnProgressChangeListener);
        }



        /// <summary>
        /// Java-side listener that forwards each native callback to the owning DiyImageSeekBar's
        /// event fields; the sender of those events is this listener, not the DiyImageSeekBar.
        /// </summary>
        public class OnProgressChangeListener : Java.Lang.Object, RENVETODiyImageSeekBar.IOnProgressChangeListener
        {
            private DiyImageSeekBar _DiyImageSeekBar;
            public OnProgressChangeListener(DiyImageSeekBar view)
            {
                _DiyImageSeekBar = view;
            }

            /// <summary>
            /// The callback arguments p1 and p2 are ignored, and the value sent is read from
            /// p0.Progress. A callback that arrives within the delay of the last one let through is
            /// dropped.
            /// </summary>
            public void OnProgressChanged(RENVETODiyImageSeekBar p0, int p1, bool p2)
            {
                if (_DiyImageSeekBar.IsProgressChangeDelay())
                {
                    return;
                }
                _DiyImageSeekBar.OnProgressChangedEvent?.Invoke(this, p0.Progress);
            }

            public void OnStartTrackingTouch(RENVETODiyImageSeekBar p0)
            {
                // The argument is always true; the event carries no other data.
                _DiyImageSeekBar.OnStartTrackingTouchEvent?.Invoke(this, true);
            }

            public void OnStopTrackingTouch(RENVETODiyImageSeekBar p0)
            {
                // Sends the final progress through both events without the throttle, so a value
                // dropped while dragging still reaches OnProgressChangedEvent, which fires before
                // OnStopTrackingTouchEvent.
                _DiyImageSeekBar.OnProgressChangedEvent?.Invoke(this, p0.Progress);
                _DiyImageSeekBar.OnStopTrackingTouchEvent?.Invoke(this, p0.Progress);
            }
        }

        /// <summary>
        /// 进度条暂定文字
        /// </summary>
        public String ProgressBarUnitSring
        {
            set
            {
                // Write-only: the value goes to the native view and is not kept here.
                mRENVETODiyImageSeekBar.SetProgressBarUnitSring(value);
            }
        }

        /// <summary>
        ///进度条最大值
        /// </summary>
        public int MaxValue
        {
            set
            {
                // MaxValue and MinValue are write-only and passed on unchecked; this class never
                // compares them.
                mRENVETODiyImageSeekBar.SetMaxValue(value);
            }
        }

        /// <summary>
        ///进度条最小值
        /// </summary>
        public int MinValue
        {

            set
            {
                mRENVETODiyImageSeekBar.SetMinValue(value);
            }
        }

        /// <summary>
        /// 进度值
        /// </summary>
        public int Progress
        {
            // Reads and writes the native view's progress directly, with no range check of its
            // own.
            get { return mRENVETODiyImageSeekBar.Progress; }
            set
            {
                mRENVETODiyImageSeekBar.Progress = value;
            }
        }

        /// <summary>
        /// 进度条数值颜色
        /// </summary>
        public uint ProgressTextColor
        {
            set
            {
                // The uint is split as 0xAARRGGBB. Example: 0xFF336699 gives alpha FF, red 33,
                // green 66, blue 99.
                var redB = (Byte)((value / 256 / 256) % 256);
                var greenB = (Byte)((value / 256) % 256);
                var blueB = (Byte)(value % 256);
                var alphaB = (Byte)((value / 256 / 256 / 256) % 256);
                mRENVETODiyImageSeekBar.SetProgressTextColor(Android.Graphics.Color.Argb(alphaB, redB, greenB, blueB));
            }
        }


        /// <summary>
        /// 进度条数值字体大小
        /// </summary>
        public int ProgressTextSize
        {

            set
            {
                mRENVETODiyImageSeekBar.SetProgressTextSize(value);
            }
        }

        /// <summary>
        /// 进度条是否可点击
        /// </summary>
        public bool IsClickable
        {
            set
            {
                mRENVETODiyImageSeekBar.SetIsClickable(value);
            }
        }

        /// <summary>
        /// 进度条数值是否可见
        /// </summary>
        public bool IsProgressTextShow
        {
            set
            {
                mRENVETODiyImageSeekBar.SetProgressTextShow(value);
            }
        }

        /// <summary>
        /// 进度条颜色
        /// </summary>
        public uint ProgressBarColor
        {
            set
            {
                var redB = (Byte)((value / 256 / 256) % 256);
                var greenB = (Byte)((value / 256) % 256);
                var blueB = (Byte)(value % 256);
                var alphaB = (Byte)((value / 256 / 256 / 256) % 256);
                // Same 0xAARRGGBB split as ProgressTextColor. PostInvalidate requests a redraw and
                // may be called off the UI thread.
                mRENVETODiyImageSeekBar.SetProgressBarColor(Android.Graphics.Color.Argb(alphaB, redB, greenB, blueB));
                mRENVETODiyImageSeekBar.PostInvalidate();
            }
        }

        /// <summary>
        /// 进度条背景颜色
        /// </summary>
        public uint SeekBarBackgroundColor
        {
            set
            {
                var redB = (Byte)((value / 256 / 256) % 256);
                var greenB = (Byte)((value / 256) % 256);
                var blueB = (Byte)(value % 256);
                var alphaB = (Byte)((value / 256 / 256 / 256) % 256);
                // Same unpacking; the redraw is requested so the new background shows without
                // waiting for another change.
                mRENVETODiyImageSeekBar.SetBarBackgroundColor(Android.Graphics.Color.Argb(alphaB, redB, greenB, blueB));
                mRENVETODiyImageSeekBar.PostInvalidate();
            }
        }

        /// <summary>
        /// 进度条中间部分的长度(总长为ViewWidth);
        /// </summary>
        public int SeekBarPadding
        {
            set
            {
                // Passed on as is; no check against the view width is made here.
                mRENVETODiyImageSeekBar.SetDiySeekBarPadding(value);
            }
        }

        /// <summary>
        /// 滑动按钮高度;
        /// </summary>
        public int SeekBarViewHeight
        {
            set
            {
                mRENVETODiyImageSeekBar.SetDiySeekBarViewHeight(value);
            }
        }

        ///  滑动按钮高度;
        ///  BitmapButtonWidth = BitmapButtonHeight;
        ///  
        public int ThumbImageHeight
        {
            set
            {
                mRENVETODiyImageSeekBar.SetBitmapButtonHeight(value);
            }
        }

        /// <summary>
        /// 滑动按钮图片地址;
        /// </summary>
        public string ThumbImagePath
        {
            get { return thumbImagePath; }
            set
            {
                // The path is stored before loading, so the getter returns it even when no bitmap
                // was applied.
                thumbImagePath = value;
                Drawable mDrawable = getDrawable(thumbImagePath);
                // Any null along the drawable-to-bitmap chain returns early and leaves the current
                // thumb image unchanged.
                if (mDrawable == null)
                {
                    return;
                }
                BitmapDrawable bitmapDrawable = (BitmapDrawable)mDrawable;
                if (bitmapDrawable == null)
                {
                    return;
                }
                Bitmap bitmap = bitmapDrawable.Bitmap;
                if (bitmap == null)
                {
                    return;
                }
                mRENVETODiyImageSeekBar.SetBgBitmapButton(bitmap);
            }
        }

        /// <summary>
        /// 设置是否离线;
        /// </summary>
        public bool IsOffline
        {
            set
            {
                mRENVETODiyImageSeekBar.SetOffline(value);
            }
        }
    }
}
