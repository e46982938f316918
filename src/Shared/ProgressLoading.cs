/*
 * Shows a circular loading indicator: the wrapper owns a native ProgressLoadingView that draws an
 * arc of Progress times 360 degrees. StartLoading runs a background thread that raises progress by
 * 0.01 steps over roughly mTime milliseconds, posting each value to the main thread. When that
 * thread ends, by finishing or abort, it resets the view and removes the control if IsNeedRemove.
 * mLoadingRun numbers the runs so a superseded thread's cleanup leaves the newer run's view alone.
 */
using System;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Shared
{
    public class ProgressLoading : View
    {
        Thread mLoadingThead;
        int mLoadingRun;//每次StartLoading加一，旧的加载线程据此不再改动控件
        /// <summary>
        /// Loop condition shared between the calling thread and the loading thread; clearing it
        /// ends the loop at its next check.
        /// </summary>
        bool IsStartLoading = false;
        private bool isNeedRemove = true;//在加载完成后是否去除加载控件

        /// <summary>
        /// Used as the view background only while a run is loading; otherwise the background is
        /// transparent.
        /// </summary>
        Color mLoadingBackgroundColor = Color.Gray;

        /// <summary>
        /// 显示Loading背景颜色；
        /// </summary>
        public uint LoadingBackgroundColor
        {
            set
            {
                mLoadingBackgroundColor = RENVETOUtils.GetUIColorWithUint(value);
            }
        }

        private ProgressLoadingView mProgressLoadingView
        {
            get { return AndroidView as ProgressLoadingView; }
            set { AndroidView = value; }
        }

        public ProgressLoading()
        {
            mProgressLoadingView = new ProgressLoadingView(Application.Activity, this);
            // Goes through the setter, so the default is converted like any caller's value.
            LoadingBackgroundColor = 0x30696969;
        }



        /// <summary>
        /// Start Loading;  时间单位为毫秒；3S的匀速加载；
        /// </summary>
        public void StartLoading(int mTime = 3000)
        {
            // At least 500 ms. stepTime is mTime / 100, so 3000 gives 30 ms steps and the minimum
            // gives 5 ms.
            if (mTime < 500) mTime = 500;
            // Incremented before EndLoading aborts the old thread, so that thread's cleanup sees a
            // newer run and leaves the view alone.
            var run = ++mLoadingRun;
            EndLoading();
            mProgressLoadingView.SetBackgroundColor(mLoadingBackgroundColor);
            var progress = 0.0f;
            var stepTime = (int)(mTime * 0.01f);
            mLoadingThead = new Thread(obj =>
            {
                try
                {
                    IsStartLoading = true;
                    // Ends once progress exceeds 1 after about 100 steps, or as soon as
                    // IsStartLoading is cleared.
                    while (progress <= 1.0f && IsStartLoading)
                    {
                        progress += 0.01f;
                        Application.RunOnMainThread(() =>
                        {
                            // The local progress is captured by reference, so the posted value may
                            // be later than the one in this step; the setter clamps it to 1.
                            Progress = progress;
                        });
                        Thread.Sleep(stepTime);
                    }
                }
                catch { }
                finally
                {
                    // Runs on abort too, so the view is reset and possibly removed after every
                    // run, except a run that a newer StartLoading replaced: the view is the new
                    // run's.
                    if (run == mLoadingRun) IsStartLoading = false;
                    // Posted to the main thread, where run is checked again because StartLoading
                    // may have begun another run in between.
                    Application.RunOnMainThread(() =>
                    {
                        if (run != mLoadingRun) return;
                        Progress = 0;
                        mProgressLoadingView.SetBackgroundColor(Color.Transparent);
                        SetIsNeedRemove();
                    });
                }
            });
            mLoadingThead.Start();
        }

        /// <summary>
        /// End Loading; ~
        /// </summary>
        public void EndLoading()
        {
            // Clears the flag before Abort so the loop also stops at its own check; the view is
            // reset right away on the calling thread.
            IsStartLoading = false;
            // The aborted thread still runs its finally, which may remove the control if
            // IsNeedRemove is true.
            if (mLoadingThead != null) mLoadingThead.Abort();
            Progress = 0;
            mProgressLoadingView.SetBackgroundColor(Color.Transparent);
        }

        /// <summary>
        /// 在加载完成后是否需要移除该控件。
        /// </summary>
        private void SetIsNeedRemove()
        {
            // Acts on the flag rather than setting it: the control is removed from its parent when
            // IsNeedRemove is true.
            if (IsNeedRemove)
            {
                RemoveFromParent();
            }
        }

        /// <summary>
        /// 在加载完成后是否需要移除该控件。
        /// </summary>
        public bool IsNeedRemove
        {
            get { return isNeedRemove; }
            set
            {
                isNeedRemove = value;
            }
        }

        /// <summary>
        /// 隐藏Loading ；
        /// </summary>
        public void HideLoading()
        {
            // Stops first, then removes at once when IsNeedRemove is true, instead of waiting for
            // the thread's posted cleanup.
            EndLoading();
            SetIsNeedRemove();
        }

        public float Progress
        {
            get { return mProgressLoadingView.Progress; }
            // Passed through; the native setter clamps to 0..1 and redraws.
            set { mProgressLoadingView.Progress = value; }
        }
        /// <summary>
        /// 进度条宽度；
        /// </summary>
        public int ProgressWidth
        {
            get { return (int)mProgressLoadingView.ProgressWidth; }
            set { mProgressLoadingView.ProgressWidth = value; }
        }

        /// <summary>
        /// 进度条圆的半径；
        /// </summary>
        public int ProgressRadius
        {
            get { return (int)mProgressLoadingView.Radius; }
            set { mProgressLoadingView.Radius = value; }
        }

        public uint ProgressBarColor
        {
            set {
                mProgressLoadingView.ProgressBarColor = RENVETOUtils.GetUIColorWithUint(value);
                // Needed because the native color setter only updates the paint.
                mProgressLoadingView.PostInvalidate();
            }
        }


        public class ProgressLoadingView : Android.Views.View
        {
            private View view;
            public ProgressLoadingView(Android.Content.Context context, View view) : base(context)
            {
                this.view = view;
                initProgressBarPaint();
                // Runs the Radius setter to build mRect before the first layout. Width and Height
                // are 0 then, so the rectangle is centred on the origin until OnSizeChanged
                // rebuilds it.
                Radius = mRadius;
            }

            public override bool OnTouchEvent(MotionEvent e)
            {
                base.OnTouchEvent(e);
                view?.TouchEvent(e);
                return true;
            }

            private Paint mArcProgressBarPaint;
            /// <summary>
            /// Degrees measured after OnDraw's -90 rotation, so 0 points straight up.
            /// </summary>
            public float StartAngle = 0f;
            private RectF mRect;
            private float mProgress;
            private Color mProgressBarColor = Color.White;
            private float mProgressWidth = DensityUtil.Dip2Px(3);
            private float mRadius = DensityUtil.Dip2Px(15);



            private bool isShow = true;//是否显示ProgressBar;

            private void initProgressBarPaint()
            {
                mArcProgressBarPaint = new Paint();
                mArcProgressBarPaint.AntiAlias = true;
                mArcProgressBarPaint.Color = mProgressBarColor;
                mArcProgressBarPaint.SetStyle(Paint.Style.Stroke);
                mArcProgressBarPaint.StrokeCap = Paint.Cap.Round;
                mArcProgressBarPaint.StrokeJoin = Paint.Join.Round;
                mArcProgressBarPaint.StrokeWidth = mProgressWidth;//圆环的宽度
            }

            protected override void OnDraw(Canvas canvas)
            {
                base.OnDraw(canvas);
                // Nothing is drawn at progress 0, which is how a reset hides the arc.
                if (!isShow || mProgress <= 0) return;
                canvas.Save();
                // Rotating -90 around the centre moves angle 0 from the right to the top.
                canvas.Rotate(-90, Width / 2, Height / 2);
                // Progress 0.25 sweeps 90 degrees from StartAngle.
                var sweepAngle = (float)(mProgress * 360);//旋转到的角度
                canvas.DrawArc(mRect, StartAngle, sweepAngle, false, mArcProgressBarPaint);
                canvas.Restore();
            }

            protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
            {
                base.OnSizeChanged(w, h, oldw, oldh);
                RefreshRectF();
            }

            private void RefreshRectF()
            {
                // A square of side 2 * radius centred in the view: a 100x100 view with radius 30
                // gives (20, 20, 80, 80). The stroke is centred on this circle, so half its width
                // lies outside the radius.
                mRect = new RectF(Width / 2 - mRadius, Height / 2 - mRadius, Width / 2 + mRadius, Height / 2 + mRadius);//用于定义的圆弧的形状和大小的界限  
            }

            /// <summary>
            ///  进度条颜色；
            /// </summary>
            public Color ProgressBarColor
            {
                get
                {
                    return mProgressBarColor;
                }

                set
                {
                    // Only the paint changes; the redraw is left to the caller.
                    mProgressBarColor = value;
                    mArcProgressBarPaint.Color = mProgressBarColor;
                }
            }
            /// <summary>
            /// 进度条宽度；
            /// </summary>
            public float ProgressWidth
            {
                get
                {
                    return mProgressWidth;
                }

                set
                {
                    // No redraw is requested; the new width shows on the next draw.
                    mProgressWidth = value;
                    mArcProgressBarPaint.StrokeWidth = mProgressWidth;//圆环的宽度
                }
            }

            /// <summary>
            /// 进度条圆的半径；
            /// </summary>
            public float Radius
            {
                get
                {
                    return mRadius;
                }

                set
                {
                    // The arc bounds are rebuilt at once, and the next draw uses them.
                    mRadius = value;
                    RefreshRectF();
                }
            }
            /// <summary>
            /// 是否显示ProgressBar
            /// </summary>
            public bool IsShow
            {
                get
                {
                    return isShow;
                }

                set
                {
                    isShow = value;
                    PostInvalidate();
                }
            }

            public float Progress
            {
                get
                {
                    return mProgress;
                }

                /// <summary>
                /// 设置当前比例，0.0-1.0
                /// </summary>
                set
                {
                    // For example, 1.3 is stored as 1 and -0.2 as 0.
                    if (value < 0) value = 0;
                    if (value > 1) value = 1;
                    mProgress = value;
                    PostInvalidate();
                }
            }




        }
    }
}
