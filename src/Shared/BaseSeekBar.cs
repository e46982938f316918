/*
 * Throttles progress notifications for seek bars: IsProgressChangeDelay reports true for any call
 * within DelayTime milliseconds of the last call it let through.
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
    public class BaseSeekBar : View
    {
        private int DelayTime = 300;//进度条单位时间后发送事件（暂停滑动停止滑动条后有影响，因此正在滑动则不发送）

        /// <summary>
        /// 进度条变化时发送事件的延时时间（暂停滑动停止滑动条后有影响，因此正在滑动则不发送）
        /// </summary>
        public int ProgressChangeDelayTime
        {
            get
            {
                return DelayTime;
            }
            set
            {
                DelayTime = value;
            }
        }

        private DateTime delayDateTime = DateTime.MinValue;
        public bool IsProgressChangeDelay()
        {
            // Only a passing call updates delayDateTime. With 300 ms, calls at 0, 100 and 350 ms
            // return false, true and false.
            if ((DateTime.Now - delayDateTime).TotalMilliseconds < DelayTime)
            {
                return true;
            }
            delayDateTime = DateTime.Now;
            return false;
        }
    }
}
