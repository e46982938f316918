using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Renveto.Widget;

namespace Shared
{


    /// <summary>
    /// Curtain position slider that passes native progress events on as managed events.
    /// </summary>
    public class CurtainSeekBar : BaseSeekBar
    {
        public EventHandler<int> OnProgressChangedEvent;
        public EventHandler<bool> OnStartTrackingTouchEvent;
        public EventHandler<int> OnStopTrackingTouchEvent;
        private OnProgressChangeListener mOnProgressChangeListener;

        private HDLOACCurtainSeekBar mHDLOACCurtainSeekBar
        {
            get { return this.AndroidView as HDLOACCurtainSeekBar; }
            set { this.AndroidView = value; }
        }

        public CurtainSeekBar()
        {
            mHDLOACCurtainSeekBar = new HDLOACCurtainSeekBar(Application.Activity);
            mOnProgressChangeListener = new OnProgressChangeListener(this);
            // The listener is kept in a field so it stays referenced while the native bar holds
            // it.
            mHDLOACCurtainSeekBar.SetOnProgressChangeListener(mOnProgressChangeListener);

        }

        /// <summary>
        /// Fill in the Seekbar drag prompt information
        /// </summary>
        public string ProgressBarUnitSring
        {
            set
            {
                mHDLOACCurtainSeekBar.SetProgressBarUnitSring(value);
            }
        }

        /// <summary>
        /// Fill in the maximum value
        /// </summary>
        public int MaxValue
        {
            set
            {
                mHDLOACCurtainSeekBar.SetMaxValue(value);
            }
        }

        /// <summary>
        /// Fill in the minimum value
        /// </summary>
        public int MinValue
        {
            set
            {
                mHDLOACCurtainSeekBar.SetMinValue(value);
            }
        }

        /// <summary>
        /// Gets the current progress value/set percent
        /// </summary>
        public int Progress
        {
            get
            {
                return mHDLOACCurtainSeekBar.Progress;
            }
            set
            {
                mHDLOACCurtainSeekBar.Progress = value;
            }
        }

        /// <summary>
        /// Set the progress text color
        /// </summary>
        public uint ProgressTextColor
        {
            set
            {
                // value is 0xAARRGGBB and passes to Argb in that byte order. For example,
                // 0xFF00FF00 is opaque green.
                byte R = (byte)((value / 256 / 256) % 256);
                byte G = (byte)((value / 256) % 256);
                byte B = (byte)(value % 256);
                byte A = (byte)((value / 256 / 256 / 256) % 256);
                mHDLOACCurtainSeekBar.SetProgressTextColor(Android.Graphics.Color.Argb(A, R, G, B));
            }

        }

        /// <summary>
        /// Set the Progress Text size
        /// </summary>
        public int ProgressTextSize
        {
            set
            {
                mHDLOACCurtainSeekBar.SetProgressTextSize(value);
            }
        }

        /// <summary>
        /// Click to Set Seek bar action
        /// </summary>
        public bool IsClickable
        {
            set
            {
                mHDLOACCurtainSeekBar.SetIsClickable(value);
            }
        }

        /// <summary>
        /// Whether the Seek bar text is displayed
        /// </summary>
        public bool IsProgressTextShow
        {
            set
            {
                mHDLOACCurtainSeekBar.SetProgressTextShow(value);
            }
        }


        /// <summary>
        /// Set the Seekbar to move the boundary value
        /// </summary>
        public int CurtainPaddingLeftRight
        {
            set
            {
                mHDLOACCurtainSeekBar.SetCurtainPadding(value);
            }
        }

        /// <summary>
        /// Set the Seekbar to move the boundary value
        /// </summary>
        public int CurtainPaddingTop
        {
            set
            {
                mHDLOACCurtainSeekBar.SetCurtainPaddingTop(value);
            }
        }

        public bool IsOffline
        {
            set
            {
                mHDLOACCurtainSeekBar.SetOffline(value);
            }
        }


        /// <summary>
        /// Get the progress of the origin
        /// </summary>
        public int NowProgressX
        {
            get
            {
                // The native value is truncated to an int, so any fraction is dropped.
                return (int)mHDLOACCurtainSeekBar.ProgressX;
            }
        }

        public class OnProgressChangeListener : Java.Lang.Object, HDLOACCurtainSeekBar.IOnProgressChangeListener
        {
            CurtainSeekBar _CurtainSeekBar;
            public OnProgressChangeListener(CurtainSeekBar view)
            {
                _CurtainSeekBar = view;
            }

            /// <summary>
            /// Seek bar changes when returned to parameter one (current device) and parameter two (is touching sliding) 
            /// </summary>
            /// <param name="p0"></param>
            /// <param name="p1"></param>
            /// <param name="p2"></param>
            public void OnProgressChanged(HDLOACCurtainSeekBar p0, int p1, bool p2)
            {
                // p0.Progress is sent instead of p1, and the touch flag p2 is not passed on. The
                // sender is this listener, not the CurtainSeekBar.
                _CurtainSeekBar.OnProgressChangedEvent?.Invoke(this, p0.Progress);


            }


            /// <summary>
            /// When the seek bar starts moving, the parameter returns the current device
            /// </summary>
            /// <param name="p0"></param>
            public void OnStartTrackingTouch(HDLOACCurtainSeekBar p0)
            {
                // Always sends true, because the start event has no value to report.
                _CurtainSeekBar.OnStartTrackingTouchEvent?.Invoke(this, true);
            }


            /// <summary>
            /// Seek bar ends moving, parameter returns to current device
            /// </summary>
            /// <param name="p0"></param>
            public void OnStopTrackingTouch(HDLOACCurtainSeekBar p0)
            {
                // On release, a final progress-changed event fires before the stop event, so
                // handlers see the end value even if no change event came during the drag.
                _CurtainSeekBar.OnProgressChangedEvent?.Invoke(this, p0.Progress);
                _CurtainSeekBar.OnStopTrackingTouchEvent?.Invoke(this, p0.Progress);
            }
        }
    }
}
