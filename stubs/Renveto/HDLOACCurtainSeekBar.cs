// Stand-in for the widget library's curtain seek bar, com.renveto.widget.HDLOACCurtainSeekBar (its
// maker's, not served): progress from a finger's x (SeekTrack), reported to its listener; the
// setters keep their values.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Com.Renveto.Widget
{
    public class HDLOACCurtainSeekBar : View
    {
        readonly SeekTrack track;
        IOnProgressChangeListener listener;

        public HDLOACCurtainSeekBar(Context context) : base(context)
        {
            track = new SeekTrack(this, () => listener?.OnStartTrackingTouch(this),
                fromUser => listener?.OnProgressChanged(this, Progress, fromUser), () => listener?.OnStopTrackingTouch(this));
        }

        public int Progress {
            get => track.Progress;
            set => track.Progress = value;
        }

        public float ProgressX => track.ProgressX;
        public string ProgressBarUnitSring { get; private set; }
        public Color ProgressTextColor { get; private set; }
        public int ProgressTextSize { get; private set; }
        public bool ProgressTextShow { get; private set; }
        public int CurtainPaddingTop { get; private set; }

        public void SetOnProgressChangeListener(IOnProgressChangeListener l) => listener = l;
        public void SetProgressBarUnitSring(string text) => ProgressBarUnitSring = text;
        public void SetMaxValue(int value) => track.Max = value;
        public void SetMinValue(int value) => track.Min = value;
        public void SetProgressTextColor(Color color) => ProgressTextColor = color;
        public void SetProgressTextSize(int size) => ProgressTextSize = size;
        public void SetIsClickable(bool clickable) => track.Clickable = clickable;
        public void SetProgressTextShow(bool show) => ProgressTextShow = show;
        public void SetCurtainPadding(int padding) => track.Padding = padding;
        public void SetCurtainPaddingTop(int padding) => CurtainPaddingTop = padding;
        public void SetOffline(bool offline) => track.Offline = offline;

        public override bool OnTouchEvent(MotionEvent e) => track.Touch(e);

        public interface IOnProgressChangeListener : IJavaObject
        {
            void OnProgressChanged(HDLOACCurtainSeekBar p0, int p1, bool p2);
            void OnStartTrackingTouch(HDLOACCurtainSeekBar p0);
            void OnStopTrackingTouch(HDLOACCurtainSeekBar p0);
        }
    }
}
