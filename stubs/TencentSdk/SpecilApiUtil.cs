// Stand-in for the Java side of com.tencent.mm.sdk.platformtools.SpecilApiUtil (the SDK jar), per tencent-sdk-behaviour.md.
using System;
using Android.OS;

namespace TencentSdk
{
    internal static class SpecilApiUtil
    {
        static readonly string lineTrim = new string(' ', 312);

        internal static object New(string signature, object[] args) =>
            signature == "()V" ? new object() : throw NoSuchMethod.Error("<init>" + signature);

        internal static object Static(string id, object[] a)
        {
            switch (id) {
            case "fixInAPI16.(Ljava/lang/CharSequence;)Ljava/lang/CharSequence;":
                return Applies(a[0]) ? a[0].ToString().Replace("\n", lineTrim) : a[0];
            case "killsplitAPI16.(Ljava/lang/String;)Ljava/lang/String;":
                return Applies(a[0]) ? ((string) a[0]).Replace("\n", " ") : a[0];
            default: throw NoSuchMethod.Error(id);
            }
        }

        /// <summary>
        /// Text with a line break on API 16, unless "meizu" is found in the maker's name after its
        /// first char (the original's "index > 0" test).
        /// </summary>
        static bool Applies(object text) =>
            text != null && (int) Build.VERSION.SdkInt == 16 && text.ToString().Contains("\n")
            && (Build.Manufacturer ?? "").ToLowerInvariant().IndexOf("meizu", StringComparison.Ordinal) <= 0;
    }
}
