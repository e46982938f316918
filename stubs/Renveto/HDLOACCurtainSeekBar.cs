// Stand-in for the widget library's curtain seek bar (com.renveto.widget; its maker's, not served).
using Android.Content;

namespace Com.Renveto.Widget
{
    public class HDLOACCurtainSeekBar : Android.Views.View
    {
        public HDLOACCurtainSeekBar(Context context) : base(context) { }
    }
}
