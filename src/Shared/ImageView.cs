/*
 * Shared view wrapping an Android ImageView created on Application.Activity.
 */
namespace Shared
{
    /// <summary>
    /// 图片视图
    /// </summary>
    public class ImageView : View
    {
        public ImageView()
        {
            AndroidView = new Android.Widget.ImageView(Application.Activity);
        }
    }
}
