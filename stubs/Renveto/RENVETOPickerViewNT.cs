// Stand-in for the widget library's options picker, com.renveto.widget.pickerview.view.RENVETOPickerViewNT,
// and its listener (its maker's, not served): up to three wheels side by side across the view's
// width, each a list of items with a selected index. Linked wheels (SetPickerString) offer as second
// items those of the selected first option; SetNPicker's wheels are independent. A vertical drag on
// a wheel scrolls it by whole items, each a seventh of the height, and reports the three indexes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Com.Renveto.Widget.Pickerview.Listener;

namespace Com.Renveto.Widget.Pickerview.View
{
    public class RENVETOPickerViewNT : Android.Views.View
    {
        const int VisibleItems = 7;
        readonly List<string>[] wheels = { new List<string>(), new List<string>(), new List<string>() };
        readonly int[] index = new int[3];
        readonly Color[] centerColors = new Color[3];
        List<List<string>> linked;
        IOnOptionsSelectChangeListener listener;
        int wheelCount, dragged;
        float downY;

        public RENVETOPickerViewNT(Context context) : base(context) { }

        public void SetOptionsSelectChangeListener(IOnOptionsSelectChangeListener l) => listener = l;

        /// <summary>second holds each first option's items, each item followed by ">-<".</summary>
        public void SetPickerString(IList<string> first, IList<string> second)
        {
            linked = second.Select(s => s.Split(new[] { ">-<" }, StringSplitOptions.None)).Select(a => a.Take(a.Length - 1).ToList()).ToList();
            Show(first, new string[0], null);
        }

        public void SetNPicker(IList<string> first, IList<string> second, IList<string> third)
        {
            linked = null;
            Show(first, second, third);
        }

        public void SetCurrentItems(int option1, int option2, int option3)
        {
            Select(0, option1);
            Select(1, option2);
            Select(2, option3);
        }

        public void SetTextColorCenter(Color color, int indexID) => centerColors[indexID] = color;

        void Show(params IList<string>[] lists)
        {
            wheelCount = lists.Count(l => l != null);
            for (int i = 0; i < 3; i++)
                wheels[i] = lists[i] == null ? new List<string>() : new List<string>(lists[i]);
            SetCurrentItems(0, 0, 0);
        }

        void Select(int wheel, int item)
        {
            index[wheel] = Math.Max(0, Math.Min(wheels[wheel].Count - 1, item));
            if (wheel == 0 && linked != null) {
                wheels[1] = index[0] < linked.Count ? linked[index[0]] : new List<string>();
                index[1] = 0;
            }
        }

        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            if (wheelCount == 0 || Width == 0 || Height == 0)
                return false;
            if (e.Action == Android.Views.MotionEventActions.Down) {
                dragged = Math.Max(0, Math.Min(wheelCount - 1, (int) (e.GetX() * wheelCount / Width)));
                downY = e.GetY();
            } else if (e.Action == Android.Views.MotionEventActions.Up) {
                int was = index[dragged];
                Select(dragged, was + (int) Math.Round((downY - e.GetY()) * VisibleItems / Height));
                if (index[dragged] != was)
                    listener?.OnOptionsSelectChanged(index[0], index[1], index[2]);
            }
            return true;
        }
    }
}

namespace Com.Renveto.Widget.Pickerview.Listener
{
    public interface IOnOptionsSelectChangeListener : IJavaObject
    {
        void OnOptionsSelectChanged(int p0, int p1, int p2);
    }
}
