/*
 * Shows a vertical gradient mask. The wrapper converts uint colors with
 * RENVETOUtils.GetUIColorWithUint and hands them to a nested native view. While IsShow is true,
 * that view fills its whole area with a top-to-bottom linear gradient. The native view passes
 * every touch to the wrapper and consumes it.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Shared
{
    public class GradientMaskView : View
    {

        /// <summary>
        /// Default four-stop gradient, applied by the constructor.
        /// </summary>
        uint[] mGradientColors = new uint[] { 0x00000000, 0x40000000, 0x80000000, 0xCC000000 };

        /// <summary>
        ///蒙版渐变颜色
        /// </summary>
        public uint[] GradientColors
        {
            get
            {
                return mGradientColors;
            }

            set
            {
                // The array is stored even when SetGradientColors rejects it, so the getter can
                // return colors that are not on screen.
                mGradientColors = value;
                SetGradientColors(mGradientColors);
            }
        }

        private void SetGradientColors(uint[] colors)
        {
            // Null arrays and arrays of fewer than two colors (a gradient needs two) are ignored
            // and the previous colors kept.
            if (colors == null || colors.Length < 2) return;
            // Each converted color is narrowed to int, the form LinearGradient takes.
            int[] t_colors = new int[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                t_colors[i] = (int)RENVETOUtils.GetUIColorWithUint(colors[i]);
            }
            mGradientButton.GradientColors = t_colors;
        }

        private GradientButton mGradientButton
        {
            get { return AndroidView as GradientButton; }
            set { AndroidView = value; }
        }

        public GradientMaskView()
        {
            // The native view must exist before SetGradientColors, which writes to it.
            mGradientButton = new GradientButton(Application.Activity, this);
            SetGradientColors(mGradientColors);
        }

        /// <summary>
        ///蒙版是否显示
        /// </summary>
        public bool IsShow
        {
            get
            {
                return mGradientButton.IsShow;
            }

            set
            {
                mGradientButton.IsShow = value;
            }
        }


        public class GradientButton : Android.Views.View
        {
            private View view;
            public GradientButton(Android.Content.Context context, View view) : base(context)
            {
                this.view = view;
                initPaint();
            }

            /// <summary>
            /// Calls the wrapper's TouchEvent and then returns true, so this view consumes every
            /// touch it receives.
            /// </summary>
            public override bool OnTouchEvent(MotionEvent e)
            {
                base.OnTouchEvent(e);
                view?.TouchEvent(e);
                return true;
            }
            private Paint mPaint;
            /// <summary>
            /// A single transparent color until the wrapper's constructor supplies its colors.
            /// </summary>
            public int[] mGradientColors = new int[] { Android.Graphics.Color.Transparent };
            private bool isShow = true;

            /// <summary>
            /// 是否显示
            /// </summary>
            public bool IsShow
            {
                get
                {
                    return isShow;
                }

                set
                {
                    // Setters only store and post a redraw; the change appears on the next OnDraw.
                    isShow = value;
                    PostInvalidate();
                }
            }

            /// <summary>
            /// 蒙版渐变颜色
            /// </summary>
            public int[] GradientColors
            {
                get
                {
                    return mGradientColors;
                }

                set
                {
                    mGradientColors = value;
                    PostInvalidate();
                }
            }

            private void initPaint()
            {
                mPaint = new Paint();
                mPaint.AntiAlias = true;
                mPaint.SetStyle(Paint.Style.Fill);
            }

            protected override void OnDraw(Canvas canvas)
            {
                base.OnDraw(canvas);
                if (isShow)
                {
                    canvas.Save();
                    DrawWithGradient(canvas);
                    canvas.Restore();
                }
            }

            private void DrawWithGradient(Canvas canvas)
            {
                // The gradient spans y from 0 to Height and the rectangle covers the view, so
                // Mirror tiling never shows. With null positions the colors are spread evenly;
                // four colors land at 0, 1/3, 2/3 and the full height.
                LinearGradient gradient = new LinearGradient(0.0f, 0.0f, 0.0f, Height, mGradientColors, null, Shader.TileMode.Mirror);
                mPaint.SetShader(gradient);
                canvas.DrawRect(0, 0, Width, Height, mPaint);
            }
        }
    }
}
