/*
 * Wraps a native options picker of up to three linked wheels. Selection changes come back through
 * the nested listener as three indexes on OnSelectChangeEvent. setPicker flattens each first-level
 * item's list of second-level strings into one separator-joined string before passing the lists
 * on. setNPicker passes three independent lists through unchanged. Colors use the same packed
 * 0xAARRGGBB decoding as the other wrappers.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Renveto.Widget.Pickerview.Listener;
using Com.Renveto.Widget.Pickerview.View;

namespace Shared
{
    public class UIPickerView : View
    {
        /// <summary>
        /// This separator is appended after every second-level entry when setPicker flattens the
        /// lists.
        /// </summary>
        private static string SPLIT_FLAG = ">-<";
        public Action<int, int, int> OnSelectChangeEvent;

        private OnSelectChangeListener mOnSelectChangeListener;

        private RENVETOPickerViewNT mPickerViewNT
        {
            get { return this.AndroidView as RENVETOPickerViewNT; }
            set { this.AndroidView = value; }
        }

        public UIPickerView()
        {

            mPickerViewNT = new RENVETOPickerViewNT(Application.Activity);

            mOnSelectChangeListener = new OnSelectChangeListener(this);
            this.mPickerViewNT.SetOptionsSelectChangeListener(mOnSelectChangeListener);

        }

        public void setCurrentItems(int option1, int option2, int option3)
        {
            mPickerViewNT.SetCurrentItems(option1, option2, option3);
        }


        public void setPicker(List<string> mFirstList, List<List<string>> mSecondList)
        {

            // A null first list, or a first and second list of different lengths, makes the call
            // return without changing the picker.
            if (mFirstList == null)
                return;
            if (mFirstList.Count != mSecondList.Count)
                return;

            List<string> joinedSecondList = new List<string>();
            for (int i = 0; i < mSecondList.Count; i++)
            {
                string joined = "";
                for (int j = 0; j < mSecondList[i].Count; j++)
                {
                    // Each entry is followed by the separator. For example, ["A","B"] becomes
                    // "A>-<B>-<", and an empty inner list becomes "".
                    joined = joined + mSecondList[i][j] + SPLIT_FLAG;
                }
                joinedSecondList.Add(joined);
            }

            // The i-th joined string belongs to the i-th first-level item, which is why the two
            // list lengths must match.
            mPickerViewNT.SetPickerString(mFirstList, joinedSecondList);

        }

        public void setNPicker(List<string> mFirstList, List<string> mSecondList, List<string> mThirdList)
        {
            mPickerViewNT.SetNPicker(mFirstList, mSecondList, mThirdList);
        }

        /// <summary>
        /// mColor is 0xAARRGGBB. For example, 0xFF336699 gives Argb(255, 0x33, 0x66, 0x99).
        /// </summary>
        public void setTextColorCenter(uint mColor, int indexID)
        {
            byte R = (byte)((mColor / 256 / 256) % 256);
            byte G = (byte)((mColor / 256) % 256);
            byte B = (byte)(mColor % 256);
            byte A = (byte)((mColor / 256 / 256 / 256) % 256);

            mPickerViewNT.SetTextColorCenter(Android.Graphics.Color.Argb(A, R, G, B), indexID);
        }

        public class OnSelectChangeListener : Java.Lang.Object, IOnOptionsSelectChangeListener
        {
            UIPickerView _UIPickerView;
            public OnSelectChangeListener(UIPickerView view)
            {
                _UIPickerView = view;
            }

            public void OnOptionsSelectChanged(int selectIndex1, int selectIndex2, int selectIndex3)
            {
                // The three wheel indexes are passed through in order.
                _UIPickerView.OnSelectChangeEvent?.Invoke(selectIndex1, selectIndex2, selectIndex3);
            }
        }

    }
}
