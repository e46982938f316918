/*
 * Builds a left-side navigation drawer from the Android support DrawerLayout. The drawer layout is
 * the outer native view. It holds a full-size main frame, which is exposed as realViewGroup, and a
 * left LinearLayout panel whose width is Application.CurrentWidth. Width and Height setters copy
 * the new size into the drawer layout's params once IsCanRefresh allows it. Drawer state is
 * controlled through the lock-mode property and the open and close methods. AddLeftView places
 * views into the left panel.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using static Android.Support.V4.Widget.DrawerLayout;

namespace Shared
{
    public class UIDrawerLayout : ViewGroup
    {
        private AndroidDrawerLayout androidDrawerLayout;
        private LinearLayout leftLinearLayout;
        private FrameLayout mainFrameLayout;


        public override int Width
        {
            get
            {
                return base.Width;
            }

            set
            {
                base.Width = value;
                // Until IsCanRefresh is true, only the base value is stored and the native layout
                // params are left as they are.
                if (!IsCanRefresh)
                {
                    return;
                }
                // Layout params are read, changed and reassigned, because reassigning them is what
                // makes Android lay the view out again.
                var layoutParams = androidDrawerLayout.LayoutParameters;
                layoutParams.Width = this.Width;
                androidDrawerLayout.LayoutParameters = layoutParams;
            }
        }

        public override int Height
        {
            get
            {
                return base.Height;
            }

            set
            {
                base.Height = value;
                if (!IsCanRefresh)
                {
                    return;
                }
                var layoutParams = androidDrawerLayout.LayoutParameters;
                layoutParams.Height = this.Height;
                androidDrawerLayout.LayoutParameters = layoutParams;
            }
        }

        public UIDrawerLayout()
        {
            androidDrawerLayout = new AndroidDrawerLayout(Application.Activity, this);
            // The drawer layout is the outer native view. The main frame, not the drawer panel, is
            // exposed as realViewGroup.
            viewGroup = androidDrawerLayout;

            leftLinearLayout = new LinearLayout(Application.Activity) { Alpha = 1 };
            mainFrameLayout = new FrameLayout(Application.Activity) { Alpha = 1 };
            realViewGroup = mainFrameLayout;

            // The main frame is added first because DrawerLayout treats its first child as the
            // main content and later children as drawers.
            var param1 = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            androidDrawerLayout.AddView(mainFrameLayout, param1);


            // The panel is as wide as Application.CurrentWidth. Start gravity makes it the
            // start-side (left in left-to-right layouts) drawer.
            var param = new LayoutParams(Application.CurrentWidth, LayoutParams.MatchParent);
            param.Gravity =(int)GravityFlags.Start;
            androidDrawerLayout.AddView(leftLinearLayout, param);
        }

        bool _IsDrawerLockMode;
        public bool IsDrawerLockMode
        {
            get
            {
                return _IsDrawerLockMode;
            }
            set
            {
                _IsDrawerLockMode = value;
                if (_IsDrawerLockMode)
                {
                    // LockedClosed keeps the drawer shut so the user cannot swipe it open.
                    // Unlocked restores normal swiping.
                    androidDrawerLayout.SetDrawerLockMode(LockModeLockedClosed);
                }
                else
                {
                    androidDrawerLayout.SetDrawerLockMode(LockModeUnlocked);
                }
            }
        }

        public void OpenLeftMenu()
        {
            // State is checked first, so calling this while the drawer is already open does
            // nothing. CloseLeftMenu follows the same pattern.
            if (!androidDrawerLayout.IsDrawerOpen((int)GravityFlags.Start))
            {
                androidDrawerLayout.OpenDrawer((int)GravityFlags.Start);
            }
        }

        public void CloseLeftMenu()
        {
            if (androidDrawerLayout.IsDrawerOpen((int)GravityFlags.Start))
            {
                androidDrawerLayout.CloseDrawer((int)GravityFlags.Start);
            }
        }

        public void AddLeftView(View view)
        {
            view.Parent = this;
            // An Android view can have only one parent, so it is detached from any previous one
            // before being added to the panel.
            if (view.AndroidView.Parent != null)
            {
                (view.AndroidView.Parent as Android.Views.ViewGroup)?.RemoveView(view.AndroidView);
            }
            // The child takes the panel's own layout sizes, which are the ones set in the
            // constructor.
            leftLinearLayout.AddView(view.AndroidView, new Android.Views.ViewGroup.LayoutParams(leftLinearLayout.LayoutParameters.Width, leftLinearLayout.LayoutParameters.Height));
        }

        public void LeftViewRemoveAllViews()
        {
            // The guard returns quietly if the panel has not been created.
            if (leftLinearLayout == null)
                return;
            leftLinearLayout.RemoveAllViews();
        }

        class AndroidDrawerLayout : Android.Support.V4.Widget.DrawerLayout
        {
            View _view;

            private int mTouchSlop
            {
                get
                {
                    return ViewConfiguration.Get(this.Context).ScaledTouchSlop;
                }
            }

            /// <summary>
            /// Keeps a reference to the owning UIDrawerLayout.
            /// </summary>
            public AndroidDrawerLayout(Context context, View view) : base(context)
            {
                _view = view;
            }


        }
    }
}
