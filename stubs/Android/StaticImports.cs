// Stand-ins for the Android host types that InnerHorizontalPages names only in its `using static`
// lines (android.app.ActivityManager, android.os.AsyncTask, android.transition.Transition).
namespace Android.App
{
    /// <summary>Named by a using static of the controls; nothing of it is called.</summary>
    public sealed class ActivityManager { }
}

namespace Android.OS
{
    /// <summary>Named by a using static of the controls; nothing of it is called.</summary>
    public abstract class AsyncTask { }
}

namespace Android.Transitions
{
    /// <summary>Named by a using static of the controls; nothing of it is called.</summary>
    public abstract class Transition { }
}
