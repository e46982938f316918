// Stand-in for two Android namespaces that GestureLockView.cs names in a using and calls nothing
// of: one empty real-named type each.
namespace Android.Provider
{
    public sealed class Settings { }
}

namespace Android.Telephony
{
    public sealed class TelephonyManager { }
}
