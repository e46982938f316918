// Stand-in for the Java side of com.tencent.mm.algorithm.UIN (the SDK jar), per tencent-sdk-behaviour.md.
using System.Globalization;
using Android.Runtime;

namespace TencentSdk
{
    /// <summary>A java.lang.Number holding one int, read as an unsigned 32-bit user id.</summary>
    internal sealed class UIN : IJavaInstance
    {
        readonly int value;

        UIN(int value)
        {
            this.value = value;
        }

        public string JavaClassName => "com/tencent/mm/algorithm/UIN";

        internal static object New(string signature, object[] a)
        {
            switch (signature) {
            case "(I)V": return new UIN((int) a[0]);
            case "(J)V": return new UIN(unchecked((int) (long) a[0]));
            default: throw NoSuchMethod.Error("<init>" + signature);
            }
        }

        /// <summary>valueOf(String): Java's Long.valueOf, low 32 bits kept; 0 on any failure.</summary>
        internal static object Static(string id, object[] a)
        {
            if (id != "valueOf.(Ljava/lang/String;)I")
                throw NoSuchMethod.Error(id);
            return long.TryParse((string) a[0], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var v) ? unchecked((int) v) : 0;
        }

        public object Call(string id, object[] args)
        {
            switch (id) {
            case "value.()I":
            case "intValue.()I": return value;
            case "longValue.()J": return (long) (uint) value;
            // The original's quirk: the floating views are signed.
            case "doubleValue.()D": return (double) value;
            case "floatValue.()F": return (float) value;
            case "toString.()Ljava/lang/String;": return ((uint) value).ToString(CultureInfo.InvariantCulture);
            default: throw NoSuchMethod.Error(id);
            }
        }
    }
}
