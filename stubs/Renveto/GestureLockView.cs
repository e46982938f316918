// Stand-in for the widget library's gesture lock, com.renveto.widget.gesturelock.GestureLockView
// (its maker's, not served): a 3×3 grid of points numbered 1 to 9, row by row, across the view's
// size. A finger selects each point it passes near, reported as it is touched and, on release,
// as the numbers in order; the path is drawn in the touched colour until the matched state is set.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Com.Renveto.Widget.Gesturelock
{
    public class GestureLockView : View
    {
        readonly List<int> selected = new List<int>();
        IOnLockVerifyListener listener;
        Color touchedPathColor, matchedPathColor, unmatchedPathColor;
        Java.Lang.Boolean matched;

        public GestureLockView(Context context) : base(context) { }

        /// <summary>The colour the path is drawn in now.</summary>
        public Color PathColor => matched == null ? touchedPathColor : matched.BooleanValue() ? matchedPathColor : unmatchedPathColor;

        public void SetOnLockVerifyListener(IOnLockVerifyListener l) => listener = l;
        public void SetTouchedPathColor(Color color) => touchedPathColor = color;
        public void SetMatchedPathColor(Color color) => matchedPathColor = color;
        public void SetUnmatchedPathColor(Color color) => unmatchedPathColor = color;
        public void SetLockViewMatchedState(Java.Lang.Boolean state) => matched = state;

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (Width == 0 || Height == 0)
                return false;
            if (e.Action == MotionEventActions.Down) {
                selected.Clear();
                matched = null;
            }
            if (e.Action != MotionEventActions.Cancel)
                Select(e.GetX(), e.GetY());
            if (e.Action == MotionEventActions.Up && selected.Count > 0)
                listener?.OnGestureFinished(string.Concat(selected), selected.Count);
            return true;
        }

        /// <summary>Selects the point within 0.3 of a cell of (x, y), if it is not selected yet.</summary>
        void Select(float x, float y)
        {
            float cellWidth = Width / 3f, cellHeight = Height / 3f, radius = 0.3f * Math.Min(cellWidth, cellHeight);
            int column = (int) Math.Floor(x / cellWidth), row = (int) Math.Floor(y / cellHeight);
            if (column < 0 || column > 2 || row < 0 || row > 2)
                return;
            float dx = x - (column + 0.5f) * cellWidth, dy = y - (row + 0.5f) * cellHeight;
            int number = row * 3 + column + 1;
            if (dx * dx + dy * dy > radius * radius || selected.Contains(number))
                return;
            selected.Add(number);
            listener?.OnGestureSelected(number);
        }

        public interface IOnLockVerifyListener : IJavaObject
        {
            void OnGestureFinished(string selectNumStr, int selectCount);
            void OnGestureSelected(int p0);
        }
    }
}
