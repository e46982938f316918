// Stand-in for the Java side of com.tencent.mm.sdk.event.EventPoolFactory (the SDK jar), per tencent-sdk-behaviour.md.
namespace TencentSdk
{
    internal static class EventPoolFactory
    {
        /// <summary>The public static field impl: the host's IEventPool (the jar has none of its own).</summary>
        static object impl;

        internal static object New(string signature, object[] args) =>
            signature == "()V" ? new object() : throw NoSuchMethod.Error("<init>" + signature);

        internal static object Static(string id, object[] a)
        {
            switch (id) {
            case "getImpl.()Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;":
                return impl;
            case "setImpl.(Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;)V":
                impl = a[0];
                return null;
            default: throw NoSuchMethod.Error(id);
            }
        }
    }
}
