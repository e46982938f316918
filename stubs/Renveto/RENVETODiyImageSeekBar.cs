// Stand-in for the widget library's image seek bar, com.renveto.widget.RENVETODiyImageSeekBar (its
// maker's, not served): progress from a finger's x (SeekTrack), reported to its listener; the
// setters keep their values, the thumb's bitmap among them.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Com.Renveto.Widget
{
    public class RENVETODiyImageSeekBar : View
    {
        readonly SeekTrack track;
        IOnProgressChangeListener listener;

        public RENVETODiyImageSeekBar(Context context) : base(context)
        {
            track = new SeekTrack(this, () => listener?.OnStartTrackingTouch(this),
                fromUser => listener?.OnProgressChanged(this, Progress, fromUser), () => listener?.OnStopTrackingTouch(this));
        }

        public int Progress {
            get => track.Progress;
            set => track.Progress = value;
        }

        public string ProgressBarUnitSring { get; private set; }
        public Color ProgressTextColor { get; private set; }
        public int ProgressTextSize { get; private set; }
        public bool ProgressTextShow { get; private set; }
        public Color ProgressBarColor { get; private set; }
        public Color BarBackgroundColor { get; private set; }
        public int DiySeekBarViewHeight { get; private set; }
        public int BitmapButtonHeight { get; private set; }
        public Bitmap BgBitmapButton { get; private set; }

        public void SetOnProgressChangeListener(IOnProgressChangeListener l) => listener = l;
        public void SetProgressBarUnitSring(string text) => ProgressBarUnitSring = text;
        public void SetMaxValue(int value) => track.Max = value;
        public void SetMinValue(int value) => track.Min = value;
        public void SetProgressTextColor(Color color) => ProgressTextColor = color;
        public void SetProgressTextSize(int size) => ProgressTextSize = size;
        public void SetIsClickable(bool clickable) => track.Clickable = clickable;
        public void SetProgressTextShow(bool show) => ProgressTextShow = show;
        public void SetProgressBarColor(Color color) => ProgressBarColor = color;
        public void SetBarBackgroundColor(Color color) => BarBackgroundColor = color;
        public void SetDiySeekBarPadding(int padding) => track.Padding = padding;
        public void SetDiySeekBarViewHeight(int height) => DiySeekBarViewHeight = height;
        public void SetBitmapButtonHeight(int height) => BitmapButtonHeight = height;
        public void SetBgBitmapButton(Bitmap bitmap) => BgBitmapButton = bitmap;
        public void SetOffline(bool offline) => track.Offline = offline;

        public override bool OnTouchEvent(MotionEvent e) => track.Touch(e);

        public interface IOnProgressChangeListener : IJavaObject
        {
            void OnProgressChanged(RENVETODiyImageSeekBar p0, int p1, bool p2);
            void OnStartTrackingTouch(RENVETODiyImageSeekBar p0);
            void OnStopTrackingTouch(RENVETODiyImageSeekBar p0);
        }
    }
}
