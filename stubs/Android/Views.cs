// Stand-in for the Android host's views.
namespace Android.Views { public class View : Java.Lang.Object { } }
namespace Android.Widget { public class LinearLayout : Android.Views.View { } }
