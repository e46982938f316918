// Stand-in for an Android namespace that GestureLockView.cs names in a using and calls nothing
// of: one empty real-named type.
namespace Android.Telephony
{
    public sealed class TelephonyManager { }
}
