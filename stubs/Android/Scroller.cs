// Stand-in for the Android host's android.widget.Scroller: a time-based scroll animation that
// moves linearly from its start to its end over the duration, as real time passes.
using System;
using System.Diagnostics;
using Android.Content;

namespace Android.Widget
{
    public class Scroller : Java.Lang.Object
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        long startTime;
        int startX, startY, deltaX, deltaY, duration;

        public Scroller(Context context) { }

        public int CurrX { get; private set; }
        public int CurrY { get; private set; }
        public bool IsFinished { get; private set; } = true;

        public void StartScroll(int startX, int startY, int dx, int dy, int duration)
        {
            IsFinished = false;
            startTime = clock.ElapsedMilliseconds;
            this.startX = startX;
            this.startY = startY;
            deltaX = dx;
            deltaY = dy;
            this.duration = duration;
        }

        /// <summary>Moves CurrX/CurrY to where the elapsed time puts them; false once finished.</summary>
        public bool ComputeScrollOffset()
        {
            if (IsFinished)
                return false;
            long passed = clock.ElapsedMilliseconds - startTime;
            if (passed < duration)
            {
                float part = (float) passed / duration;
                CurrX = startX + (int) Math.Round(part * deltaX);
                CurrY = startY + (int) Math.Round(part * deltaY);
            }
            else
                AbortAnimation();
            return true;
        }

        /// <summary>Stops the animation at its end.</summary>
        public void AbortAnimation()
        {
            CurrX = startX + deltaX;
            CurrY = startY + deltaY;
            IsFinished = true;
        }

        public void ForceFinished(bool finished) => IsFinished = finished;
    }
}
