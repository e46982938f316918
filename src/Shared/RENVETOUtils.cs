/*
 * Turns a packed 0xAARRGGBB uint into an Android Color, and writes text to the console.
 */
using System;
using Android.Graphics;

namespace Shared
{
    public static class RENVETOUtils
    {
        /// <summary>
        /// 0xAARRGGBB 转为 Android 颜色
        /// </summary>
        public static Color GetUIColorWithUint(uint color)
        {
            // Each shift and mask takes one byte, so 0x80FF0000 gives alpha 128, red 255, green 0
            // and blue 0.
            return Color.Argb((int)(color >> 24 & 0xFF), (int)(color >> 16 & 0xFF), (int)(color >> 8 & 0xFF), (int)(color & 0xFF));
        }

        public static void WriteLine(string text)
        {
            Console.WriteLine(text);
        }
    }
}
