// Stand-in for the Java side of the SDK's IMMPluginAPI implementation (the SDK jar), per tencent-sdk-behaviour.md.
using Android.Content;
using Android.Runtime;

namespace TencentSdk
{
    internal sealed class PluginManager : IJavaInstance
    {
        internal const string ClassName = "com/tencent/mm/sdk/plugin/PluginManager";

        internal PluginManager(Context context)
        {
            Context = context;
            PackageName = context?.PackageName;
        }

        /// <summary>The caller's context and its package name.</summary>
        internal Context Context { get; }
        internal string PackageName { get; }

        public string JavaClassName => ClassName;

        public object Call(string id, object[] args) => throw NoSuchMethod.Error(id);
    }
}
