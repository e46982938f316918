// TEMPORARY: placeholders until the Java side of the SDK is written.
using System;
namespace TencentSdk
{
    static class Base64 { internal static object Static(string id, object[] a) => throw new NotImplementedException(id); internal static object New(string s, object[] a) => throw new NotImplementedException(s); }
    static class MD5 { internal static object Static(string id, object[] a) => throw new NotImplementedException(id); }
    static class TypeTransform { internal static object Static(string id, object[] a) => throw new NotImplementedException(id); }
    static class UIN { internal static object Static(string id, object[] a) => throw new NotImplementedException(id); internal static object New(string s, object[] a) => throw new NotImplementedException(s); }
    static class LVBuffer { internal static object New(string s, object[] a) => throw new NotImplementedException(s); }
    static class LocaleUtil { internal static object Static(string id, object[] a) => throw new NotImplementedException(id); }
    static class SpecilApiUtil { internal static object Static(string id, object[] a) => throw new NotImplementedException(id); internal static object New(string s, object[] a) => throw new NotImplementedException(s); }
    static class MMAppMgr { internal static object Static(string id, object[] a) => throw new NotImplementedException(id); }
    static class EventPoolFactory { internal static object Static(string id, object[] a) => throw new NotImplementedException(id); internal static object New(string s, object[] a) => throw new NotImplementedException(s); }
    static class PluginManager { internal const string ClassName = "com/tencent/mm/sdk/plugin/PluginManager"; }
}
