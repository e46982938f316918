// Stand-in for the Android support library's DrawerLayout (its NuGet binding needs a real
// Android): children whose LayoutParams have a Gravity are drawers that open, close and lock; a
// finger swiping from the start edge opens an unlocked start drawer.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeUnlocked = 0;
        public const int LockModeLockedClosed = 1;

        readonly HashSet<int> open = new HashSet<int>();
        int lockMode = LockModeUnlocked;
        float downX = -1;

        public DrawerLayout(Context context) : base(context) { }

        static int Edge(int gravity) => gravity & (int) GravityFlags.Start;

        public bool IsDrawerOpen(int drawerGravity) => open.Contains(Edge(drawerGravity));

        public void OpenDrawer(int gravity) => open.Add(Edge(gravity));

        public void CloseDrawer(int gravity) => open.Remove(Edge(gravity));

        /// <summary>Locked closed closes the drawers and keeps a finger from opening them.</summary>
        public void SetDrawerLockMode(int lockMode)
        {
            this.lockMode = lockMode;
            if (lockMode == LockModeLockedClosed)
                open.Clear();
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            var edge = 20 * Context.Resources.DisplayMetrics.Density;
            switch (e.Action) {
            case MotionEventActions.Down:
                downX = e.GetX() <= edge ? e.GetX() : -1;
                break;
            case MotionEventActions.Up:
                if (downX >= 0 && lockMode == LockModeUnlocked && e.GetX() - downX > ViewConfiguration.Get(Context).ScaledTouchSlop)
                    OpenDrawer((int) GravityFlags.Start);
                downX = -1;
                break;
            }
            return true;
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public int Gravity;

            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }
}

namespace Android.Support.V4.View
{
    /// <summary>Named by a using of the controls; nothing of it is called.</summary>
    public sealed class ViewCompat { }
}
