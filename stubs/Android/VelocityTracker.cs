// Stand-in for the Android host's android.view.VelocityTracker: the x velocity of a gesture from
// its movements' x and event times (a Down starts a new gesture).
using System;
using System.Collections.Generic;

namespace Android.Views
{
    public sealed class VelocityTracker : Java.Lang.Object
    {
        /// <summary>Only the movements of the last 100 ms count, as on a device.</summary>
        const long Horizon = 100;
        readonly List<(float x, long time)> movements = new List<(float, long)>();

        VelocityTracker() { }

        public float XVelocity { get; private set; }

        public static VelocityTracker Obtain() => new VelocityTracker();

        public void AddMovement(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down)
                movements.Clear();
            movements.Add((ev.GetX(), ev.EventTime));
        }

        /// <summary>Velocity in pixels per units milliseconds, at most maxVelocity either way.</summary>
        public void ComputeCurrentVelocity(int units, float maxVelocity)
        {
            XVelocity = 0;
            if (movements.Count == 0)
                return;
            var last = movements[movements.Count - 1];
            var first = movements.Find(m => last.time - m.time <= Horizon);
            if (last.time > first.time)
                XVelocity = Math.Max(-maxVelocity, Math.Min(maxVelocity, (last.x - first.x) * units / (last.time - first.time)));
        }

        public void Clear() => movements.Clear();
    }
}
