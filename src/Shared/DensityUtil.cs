/*
 * Converts dp to pixels at the system density. The added 0.5 rounds, so 1.5 dp at density 3 gives
 * 5.
 */
using Android.Content.Res;

namespace Shared
{
    public static class DensityUtil
    {
        /// <summary>
        /// dp 转为像素，按屏幕密度
        /// </summary>
        public static int Dip2Px(float dp)
        {
            return (int)(dp * Resources.System.DisplayMetrics.Density + 0.5f);
        }
    }
}
