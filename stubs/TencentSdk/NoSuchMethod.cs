// The java.lang.NoSuchMethodError that the SDK stand-ins throw for an id their Java class lacks.
namespace TencentSdk
{
    internal static class NoSuchMethod
    {
        internal static Java.Lang.Exception Error(string id) => new Java.Lang.Exception("java.lang.NoSuchMethodError: " + id);
    }
}
