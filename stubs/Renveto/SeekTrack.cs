// Stand-in for the touch handling of the widget library's seek bars (HDLOACCurtainSeekBar,
// RENVETODiyImageSeekBar; its maker's, not served), shared by their two stand-ins; not a type of
// the library. Progress lies between min and max and follows a finger's x along the bar, between
// its paddings: down starts tracking, moves set the progress, up ends tracking (a tap sets the
// progress too when the bar is clickable); an offline bar takes no touches.
using System;
using Android.Views;

namespace Com.Renveto.Widget
{
    internal sealed class SeekTrack
    {
        readonly View bar;
        readonly Action started, stopped;
        readonly Action<bool> changed;
        int min, max = 100, progress;
        bool moved;

        internal SeekTrack(View bar, Action started, Action<bool> changed, Action stopped)
        {
            this.bar = bar;
            this.started = started;
            this.changed = changed;
            this.stopped = stopped;
        }

        internal int Padding;
        internal bool Clickable = true;
        internal bool Offline;

        internal int Progress {
            get => progress;
            set => progress = Math.Max(min, Math.Min(max, value));
        }

        internal int Min { set { min = value; Progress = progress; } }
        internal int Max { set { max = value; Progress = progress; } }

        float Length => Math.Max(1, bar.Width - 2 * Padding);

        /// <summary>The thumb's x.</summary>
        internal float ProgressX => Padding + (max > min ? Length * (progress - min) / (max - min) : 0);

        internal bool Touch(MotionEvent e)
        {
            if (Offline)
                return false;
            if (e.Action == MotionEventActions.Down) {
                moved = false;
                started();
            } else if (e.Action == MotionEventActions.Move) {
                moved = true;
                Follow(e.GetX());
            } else {
                if (e.Action == MotionEventActions.Up && (moved || Clickable))
                    Follow(e.GetX());
                stopped();
            }
            return true;
        }

        void Follow(float x)
        {
            int old = progress;
            Progress = min + (int) Math.Round((x - Padding) / Length * (max - min));
            if (progress != old)
                changed(true);
        }
    }
}
