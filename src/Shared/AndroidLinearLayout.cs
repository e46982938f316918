using Android.Content;
using Android.Views;
using Android.Widget;

namespace Shared
{
    /// <summary>
    /// Native LinearLayout that also hands its touches to its wrapper.
    /// </summary>
    public class AndroidLinearLayout : LinearLayout
    {
        private View view;

        public AndroidLinearLayout(Context context, View view) : base(context)
        {
            this.view = view;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            base.OnTouchEvent(e);
            view?.TouchEvent(e);
            return true;
        }
    }
}
