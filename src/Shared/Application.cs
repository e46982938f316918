using System;
using Android.App;

namespace Shared
{
    /// <summary>
    /// App-wide state: the current activity and the settings the controls and services read.
    /// </summary>
    public static class Application
    {
        public static Activity Activity { get; set; }

        /// <summary>
        /// 屏幕宽度（像素）
        /// </summary>
        public static int CurrentWidth { get; set; }

        /// <summary>
        /// 是否启用GPS定位
        /// </summary>
        public static bool IsGpsEnable { get; set; }

        /// <summary>
        /// 定位回调：经度，纬度
        /// </summary>
        public static Action<double, double> LocationAction;

        public static void RunOnMainThread(Action action)
        {
            Activity.RunOnUiThread(action);
        }
    }
}
