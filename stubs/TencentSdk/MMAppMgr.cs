// Stand-in for the Java side of com.tencent.mm.sdk.MMAppMgr (the SDK jar), per tencent-sdk-behaviour.md.
using Android.Content;

namespace TencentSdk
{
    internal static class MMAppMgr
    {
        internal static object Static(string id, object[] a)
        {
            switch (id) {
            case "activate.(Z)V":
                return null;
            case "getPluginMgr.(Landroid/content/Context;)Lcom/tencent/mm/sdk/plugin/IMMPluginAPI;":
                return new PluginManager((Context) a[0]);
            case "getSharedPreferences.(Landroid/content/Context;I)Landroid/content/SharedPreferences;":
                // The mode is ignored: these preferences are the WeChat app's, not a file.
                return new ProviderPreferences();
            default: throw NoSuchMethod.Error(id);
            }
        }
    }
}
