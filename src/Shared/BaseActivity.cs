using Android.App;
using Android.OS;

namespace Shared
{
    /// <summary>
    /// The app's activity: it becomes Application.Activity when created.
    /// </summary>
    public class BaseActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Application.Activity = this;
            Application.CurrentWidth = Resources.DisplayMetrics.WidthPixels;
        }
    }
}
