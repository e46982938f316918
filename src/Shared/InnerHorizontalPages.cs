/*
 * Pages horizontally through the children of its owning HorizontalPages by scrolling this layout
 * and snapping to one page at a time. ReLocation lines pages up with TCBJ end margins and JMBJ
 * gaps. RefreshViewWithChangeHeight shrinks each page the farther it sits from rest.
 * OnInterceptTouchEvent claims horizontal drags and OnTouchEvent scrolls within bounds. On
 * release, snapToScreen starts a Scroller animation that ComputeScroll applies. A background
 * thread then clears isScrolling and raises PageChange and EndScrollAction on the main thread.
 */
using System;
using Android.Widget;
using Android.Views;
using static Android.Content.Context;
using Android.Util;
using Android.Content;
using Android.Support.V4.View;
using System.Threading;
using static Android.App.ActivityManager;
using static Android.OS.AsyncTask;
using static Android.Graphics.Paint;
using static Android.Transitions.Transition;
using Android.Runtime;

namespace Shared
{
	public class InnerHorizontalPages : FrameLayout
	{
		/// <summary>
		/// Also the gap between neighbouring pages and part of the page pitch, mPageWidth + JMBJ.
		/// </summary>
		public int JMBJ = 0;//子view上下距离
		private Scroller scroller;
		private float lastMotionX;
		private float lastMotionY;
		private static int snapVelocity = 1000;
		private static int invalidScreen = -1;
		private int mTouchSlop;
		private int mMaximumVelocity;
		internal int CurrentScreen;
		private int mPageWidth;
		private HorizontalPages horizontalPages;
		private static int touchStateRest = 0;
		private static int touchStateScrolling = 1;
		private bool isStart = false;
		private int moveX = 0;//移动距离-右负-左正
		private double MaxDistance;
		private bool disallowInterceptTouchEvent = false;
		private int deltaX = 0;
		/// <summary>
		/// ScrollX at the last Down; both moveX and the release decision measure from it.
		/// </summary>
		private int beforeXScrollX;
		private VelocityTracker mVelocityTracker = VelocityTracker.Obtain();
		private int touchState = touchStateRest;
		public int TCBJ = 100;//两头的隔离距离
		public bool ScrollEnabled = true;
		public void RefreshPageWidth()
		{
			// Requires LayoutParameters to be set. For example, width 1080 with TCBJ 100 and JMBJ
			// 20 gives 1080 - 240 = 840. mPageWidth stays 0 until this runs.
			mPageWidth = this.LayoutParameters.Width - 2 * (TCBJ + JMBJ);
		}
		public InnerHorizontalPages(Context context, HorizontalPages view) : base(context)
		{
			horizontalPages = view;
			init();
		}
		public override void AddView(Android.Views.View child)
		{
			base.AddView(child);
			ReLocation();
		}

		public virtual void ReLocation()
		{
			try
			{
				if (horizontalPages.ChildrenCount == 0) return;
				// Pages sit end to end: the first at TCBJ + JMBJ, each next at the previous x plus
				// its width plus JMBJ. With widths of 840 that gives 120, 980 and 1840.
				horizontalPages.GetChildren(0).AndroidView.SetX(TCBJ + JMBJ);
				for (int i = 1; i < horizontalPages.ChildrenCount; i++)
				{
					horizontalPages.GetChildren(i).AndroidView.SetX((int)horizontalPages.GetChildren(i - 1).AndroidView.GetX() + horizontalPages.GetChildren(i - 1).AndroidView.LayoutParameters.Width + JMBJ);
				}
				if (horizontalPages.IsSetLeftAndRightImageView)
				{
					////__________________________________left_________________________________
					int childViewHeigth = this.LayoutParameters.Height - JMBJ * 2;

					// With side images on, this layout's first two children are the left and right
					// images, sized like a page and inset JMBJ top and bottom.
					var leftLP = this.GetChildAt(0).LayoutParameters;
					leftLP.Width = mPageWidth;
					leftLP.Height = childViewHeigth;
					this.GetChildAt(0).LayoutParameters = leftLP;

					// Its right edge lands at x = TCBJ, inside the left margin.
					this.GetChildAt(0).SetX(TCBJ - mPageWidth);
					this.GetChildAt(0).SetY(JMBJ);

					////__________________________________right_________________________________
					var rightLP = this.GetChildAt(1).LayoutParameters;
					rightLP.Width = mPageWidth;
					rightLP.Height = childViewHeigth;
					this.GetChildAt(1).LayoutParameters = rightLP;

					this.GetChildAt(1).SetY(JMBJ);
					this.GetChildAt(1).SetX((int)horizontalPages.GetChildren(horizontalPages.ChildrenCount - 1).AndroidView.GetX() + mPageWidth + JMBJ);
				}
				RefreshPageView();
			}
			catch { }
		}

		private bool CheckIfStartOrEnd()
		{
			// True when the last drag pushed forward from the last page or backward from the
			// first.
			return (deltaX > 0 && CurrentScreen == (horizontalPages.ChildrenCount - 1))
				|| (deltaX < 0 && CurrentScreen == 0);
		}

		private void SendEndScrollAction()
		{
			if (isStart)
			{
				isStart = false;
				horizontalPages.EndScrollAction?.Invoke();
			}
		}

		private void init()
		{
			scroller = new Scroller(Context);
			ViewConfiguration configuration = ViewConfiguration.Get(this.Context);
			mTouchSlop = configuration.ScaledTouchSlop;
			mMaximumVelocity = configuration.ScaledMaximumFlingVelocity;

			this.ScrollChange += (s, e) =>
			{
				// moveX is measured from the ScrollX saved at Down. StartScrollAction fires past
				// the slop, only when a page exists in that direction, and at most once until
				// SendEndScrollAction resets isStart.
				moveX = this.ScrollX - beforeXScrollX;
				RefreshPageView();
				if (mTouchSlop < Math.Abs(moveX) && !isStart)
				{
					if ((moveX > 0 && CurrentScreen < horizontalPages.ChildrenCount - 1)
						|| (moveX < 0 && CurrentScreen > 0))
					{
						isStart = true;
						horizontalPages.StartScrollAction?.Invoke();
					}
				}
			};
		}

		public void RefreshPageView()
		{
			RefreshViewWithChangeHeight();
		}
		public void RefreshViewWithChangeHeight()
		{
			if (horizontalPages.ChildrenCount <= 0) return;
			// For example, width 1080 with TCBJ 100 and JMBJ 20 gives MaxDistance 860.
			MaxDistance = this.LayoutParameters.Width - 2 * TCBJ - JMBJ;
			for (int i = 0; i < horizontalPages.viewList.Count; i++)
			{
				// Distance of the page's left edge from the rest position TCBJ + JMBJ after
				// scrolling; a page at rest gets 0 and keeps the full height.
				var detX = Math.Abs(horizontalPages.viewList[i].X - this.ScrollX - TCBJ - JMBJ); //抵消缩放距离
				int detY = 0;
				if (detX <= 0)
					detY = 0;
				else if (detX >= MaxDistance)
					detY = JMBJ;
				else
				{
					// Linear in between: detX 430 of 860 with JMBJ 20 gives detY 10, so the page
					// is 20 shorter and moved down by 10.
					detY = (int)(detX / MaxDistance * JMBJ);
				}
				horizontalPages.viewList[i].Height = this.LayoutParameters.Height - detY * 2;
				horizontalPages.viewList[i].Y = detY;
				RefreshSubviewHeight(horizontalPages.viewList[i], horizontalPages.viewList[i].Height);
			}
		}

		/// <summary>
		/// Only looks two levels down, resizing the first ImageView tagged "R" in each child group,
		/// or the group itself when tagged "R". Views without a Tag are skipped.
		/// </summary>
		private void RefreshSubviewHeight(View mView, float height)
		{
			try
			{
				if (mView is ViewGroup)
				{
					var viewGroup = (ViewGroup)mView;
					for (int j = 0; j < viewGroup.ChildrenCount; j++)
					{
						if (viewGroup.GetChildren(j) is ViewGroup)
						{
							var childVG = (ViewGroup)viewGroup.GetChildren(j);
							for (int i = 0; i < childVG.ChildrenCount; i++)
							{
								if (childVG.GetChildren(i) is ImageView && childVG.GetChildren(i).Tag?.ToString() == "R")
								{
									childVG.GetChildren(i).Height = (int)height;
									break;
								}
							}
							// Stops scanning after the first child group tagged R, even if that
							// group held no tagged image.
							if (childVG.Tag?.ToString() == "R")
							{
								childVG.Height = (int)height;
								break;
							}
						}
					}
				}
			}
			catch { }
		}

		public override void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
		{
			base.RequestDisallowInterceptTouchEvent(disallowIntercept);
			// Kept so both touch handlers return false while a child has asked not to be
			// intercepted; DispatchTouchEvent clears it on each Down.
			disallowInterceptTouchEvent = disallowIntercept;
		}
		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			if (disallowInterceptTouchEvent) return false;
			if (horizontalPages.ChildrenCount == 0 || !ScrollEnabled) return false;
			mVelocityTracker.AddMovement(ev);

			var x = ev.GetX();
			var y = ev.GetY();
			switch (ev.Action)
			{
				case MotionEventActions.Down:
					// The Down position and ScrollX are saved here because OnTouchEvent may never
					// see the Down when a child takes it.
					beforeXScrollX = this.ScrollX;
					if (!scroller.IsFinished)
					{
						// Aborting stops a running snap where it is, so the finger picks the page
						// up mid-animation.
						scroller.AbortAnimation();
					}
					lastMotionX = x;
					lastMotionY = y;
					touchState = scroller.IsFinished ? touchStateRest : touchStateScrolling;
					break;
				case MotionEventActions.Move:
					// A positive disX means the finger moved left. lastMotionY stays at the Down
					// value, so the vertical test uses total vertical travel.
					int disX = (int)(lastMotionX - x);
					int detY = (int)(lastMotionY - y);
					bool xMoved = Math.Abs(disX) > mTouchSlop;
					bool xMoreThanY = Math.Abs(detY) < Math.Abs(disX);
					if (xMoved && xMoreThanY)
					{
						touchState = touchStateScrolling;
					}
					if (touchState == touchStateScrolling)
					{
						lastMotionX = x;
						// Returning true takes the rest of the gesture from the child and routes
						// it to OnTouchEvent.
						return true;
					}
					break;
				case MotionEventActions.Cancel:
					touchState = touchStateRest;
					mVelocityTracker.Clear();
					break;
			}
			return false;
		}
		public override bool OnTouchEvent(MotionEvent e)
		{
			if (disallowInterceptTouchEvent) return false;
			if (horizontalPages.ChildrenCount == 0 || !ScrollEnabled) { return false; }
			mVelocityTracker.AddMovement(e);
			var x = e.GetX();
			var y = e.GetY();
			switch (e.Action)
			{
				case MotionEventActions.Move:
					SetIsScrolling(true);
					// Distance since the last handled move; a positive value scrolls forward
					// toward later pages.
					deltaX = (int)(lastMotionX - x);
					int detY = (int)(lastMotionY - y);
					bool xMoved = Math.Abs(deltaX) > mTouchSlop;
					bool xMoreThanY = Math.Abs(detY) < Math.Abs(deltaX);
					if (xMoved && xMoreThanY)
					{
						touchState = touchStateScrolling;
					}
					if (touchState == touchStateScrolling)
					{
						lastMotionX = x;
						var ssx = this.ScrollX;
						if (deltaX < 0)
						{
							// Clamped at ScrollX 0: ScrollX 30 with deltaX -50 scrolls by only
							// -30.
							if (ssx > 0)
								this.ScrollBy(Math.Max(-ssx, deltaX), 0);
						}
						else if (deltaX > 0)
						{
							// Room left before the last page's right edge plus the end margin
							// meets the visible right edge; the scroll is capped to it.
							var dis = (int)horizontalPages.GetChildren(horizontalPages.ChildrenCount - 1).AndroidView.GetX()
								+ horizontalPages.GetChildren(horizontalPages.ChildrenCount - 1).AndroidView.LayoutParameters.Width
								+ TCBJ + JMBJ - this.PaddingRight - this.HorizontalFadingEdgeLength - ssx - this.Width;
							if (dis > 0)
								this.ScrollBy(Math.Min(dis, deltaX), 0);
						}
						return true;
					}
					break;
				case MotionEventActions.Up:
				case MotionEventActions.Cancel:
					if (touchState == touchStateScrolling)
					{
						mVelocityTracker.ComputeCurrentVelocity(1000, mMaximumVelocity);
						float velocityX = mVelocityTracker.XVelocity;
						int dis = this.ScrollX - beforeXScrollX;
						// A drag beyond slop, or a fast enough rightward fling, changes page; the
						// direction comes from the drag distance, not the velocity, and with no
						// distance the page stays.
						if (mTouchSlop < Math.Abs(dis) || velocityX > snapVelocity)
						{
							if (dis < 0)
							{
								snapToScreen(CurrentScreen - 1);
							}
							else if (dis > 0)
							{
								snapToScreen(CurrentScreen + 1);
							}
							else snapToScreen(CurrentScreen);
						}
						else snapToScreen(CurrentScreen);
					}
					else
						snapToScreen(CurrentScreen);
					touchState = touchStateRest;
					mVelocityTracker.Clear();
					break;
			}
			return true;
		}

		public void snapToDestination(bool isDelay = true)
		{
			// Rounds to the nearest page: page n rests at ScrollX n * (mPageWidth + JMBJ).
			int pagePitch = mPageWidth + JMBJ;
			// For example, pitch 860 and ScrollX 500 give (500 + 430) / 860 = 1.
			int destScreen = (this.ScrollX + pagePitch / 2) / pagePitch;
			snapToScreen(destScreen, isDelay);
		}

		private void snapToScreen(int whichScreen, bool isDelay = true)
		{
			if (!scroller.IsFinished)
				scroller.AbortAnimation();
			var oldScreen = CurrentScreen;
			// Clamped to a valid page; with no pages it becomes 0.
			whichScreen = Math.Max(0, Math.Min(whichScreen,
			horizontalPages.ChildrenCount - 1));
			CurrentScreen = whichScreen;

			int newX = 0;
			if (CurrentScreen != 0)
			{
				// Scrolls so the page's left edge sits at TCBJ + JMBJ. Page 1 at x 980 with TCBJ
				// 100 and JMBJ 20 gives ScrollX 860. Page 0 always rests at 0.
				newX = (int)horizontalPages.GetChildren(CurrentScreen).AndroidView.GetX() - TCBJ - JMBJ;
			}
			SetIsScrolling(true);
			var delta = newX - this.ScrollX;
			// A duration of 0 makes the next ComputeScroll jump straight to the target.
			scroller.StartScroll(this.ScrollX, 0, delta, 0, isDelay ? 400 : 0);
			Invalidate();
			// Started before bSendPageChange is set below; the thread reads the flag only after
			// sleeping.
			SendIfPageChange(isDelay ? 400 : 0);
			if (oldScreen != CurrentScreen)
			{
				RefreshPageView();
				bSendPageChange = true;
			}
		}

		private void SetIsScrolling(bool bSctolling)
		{
			if (horizontalPages.isScrolling == bSctolling)
				return;
			horizontalPages.isScrolling = bSctolling;
		}

		Thread sendThread;
		private bool bSendPageChange = false;

		private void SendIfPageChange(int DELAY = 400)
		{
			try
			{
				// A pending notification thread is aborted before a new one starts, so the latest
				// snap's timer replaces it.
				if (sendThread != null)
					sendThread.Abort();
				sendThread = new Thread(async () =>
				{
					Thread.Sleep(DELAY + 100);
					Application.RunOnMainThread(() =>
					{
						SetIsScrolling(false);
						if (bSendPageChange)
						{
							bSendPageChange = false;
							horizontalPages.PageChange?.Invoke(horizontalPages, CurrentScreen);
						}
						SendEndScrollAction();
						RENVETOUtils.WriteLine("HorizontalPages SendIfPageChange______________-----------");
					});
				})
				{
					IsBackground = true
				};
				sendThread.Start();
			}
			catch { }
		}

		public override void ComputeScroll()
		{
			// Runs during drawing; PostInvalidate keeps frames coming until the Scroller finishes.
			if (scroller.ComputeScrollOffset())
			{
				this.ScrollTo(scroller.CurrX, scroller.CurrY);
				this.PostInvalidate();
			}
		}
		public void SetSelection(int position)
		{
			// Negative positions are ignored and too-large ones are clamped to the last page; the
			// jump is immediate.
			if (position < 0)
			{
				return;
			}
			scroller.ForceFinished(true);
			position = Math.Min(position, this.horizontalPages.ChildrenCount - 1);
			snapToScreen(position, false);
		}
		public override bool DispatchTouchEvent(MotionEvent e)
		{
			if (e.Action == MotionEventActions.Down)
			{
				// Clears this view's flag first, since the base call can pass false up to the
				// parent. Then it keeps the parent from intercepting until Up or Cancel.
				RequestDisallowInterceptTouchEvent(false);
				this.Parent.RequestDisallowInterceptTouchEvent(true);
			}
			else if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
			{
				this.Parent.RequestDisallowInterceptTouchEvent(false);
			}
			return base.DispatchTouchEvent(e);
		}

	}
}
