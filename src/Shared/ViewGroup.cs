/*
 * A shared container that keeps its children in a list and mirrors each child's native view into a
 * native Android group. AddChidren first detaches the child from any old parent, both shared and
 * native, then adds it to realViewGroup. Last, it pushes the child's size, which it can do now
 * that the child has a parent.
 */
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// View that holds children. viewGroup is the outer native group; children's native views go
    /// into realViewGroup, which is the outer one unless a control sets another.
    /// </summary>
    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();
        private Android.Views.ViewGroup mRealViewGroup;

        public ViewGroup()
        {
        }

        public Android.Views.ViewGroup viewGroup
        {
            get { return AndroidView as Android.Views.ViewGroup; }
            set { AndroidView = value; }
        }

        public Android.Views.ViewGroup realViewGroup
        {
            // Falls back to the outer group, so a control that sets only viewGroup gets one group
            // for both roles.
            get { return mRealViewGroup ?? viewGroup; }
            set { mRealViewGroup = value; }
        }

        public int ChildrenCount
        {
            get { return children.Count; }
        }

        public View GetChildren(int index)
        {
            // An out-of-range index gives null instead of throwing.
            if (index < 0 || index >= children.Count)
            {
                return null;
            }
            return children[index];
        }

        /// <summary>
        /// 添加子视图：原生视图放入 realViewGroup
        /// </summary>
        public virtual void AddChidren(View view)
        {
            // Must run before Parent is set: RemoveFromParent clears Parent and takes the view out
            // of the old parent's list.
            view.RemoveFromParent();
            view.Parent = this;
            children.Add(view);
            (view.AndroidView.Parent as Android.Views.ViewGroup)?.RemoveView(view.AndroidView);
            realViewGroup.AddView(view.AndroidView);
            // Refresh writes layout params only once Parent is set, so it has to come after the
            // line that sets Parent.
            view.Refresh();
        }

        internal void RemoveChidren(View view)
        {
            children.Remove(view);
            (view.AndroidView?.Parent as Android.Views.ViewGroup)?.RemoveView(view.AndroidView);
        }
    }
}
