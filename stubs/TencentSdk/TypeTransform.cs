// Stand-in for the Java side of com.tencent.mm.algorithm.TypeTransform (the SDK jar), per tencent-sdk-behaviour.md.
namespace TencentSdk
{
    internal static class TypeTransform
    {
        internal static object Static(string id, object[] a)
        {
            switch (id) {
            case "byteArrayHLToInt.([B)I": return (int) Read((byte[]) a[0], 0, 4, true);
            case "byteArrayHLToInt.([BI)I": return (int) Read((byte[]) a[0], (int) a[1], 4, true);
            case "byteArrayLHToInt.([B)I": return (int) Read((byte[]) a[0], 0, 4, false);
            case "byteArrayLHToInt.([BI)I": return (int) Read((byte[]) a[0], (int) a[1], 4, false);
            case "byteArrayHLToLong.([B)J": return Read((byte[]) a[0], 0, 8, true);
            case "byteArrayHLToLong.([BI)J": return Read((byte[]) a[0], (int) a[1], 8, true);
            case "byteArrayLHToLong.([B)J": return Read((byte[]) a[0], 0, 8, false);
            case "byteArrayLHToLong.([BI)J": return Read((byte[]) a[0], (int) a[1], 8, false);
            case "intToByteArrayHL.(I)[B": return Write((int) a[0], 4, true);
            case "intToByteArrayLH.(I)[B": return Write((int) a[0], 4, false);
            case "longToByteArrayHL.(J)[B": return Write((long) a[0], 8, true);
            case "longToByteArrayLH.(J)[B": return Write((long) a[0], 8, false);
            default: throw NoSuchMethod.Error(id);
            }
        }

        /// <summary>
        /// n bytes from b[off]: high byte first (HL) or low byte first (LH). No checks, as in the
        /// original. Its bug is kept: LH longs read bits 40..47 from b[5], not b[off + 5].
        /// </summary>
        static long Read(byte[] b, int off, int n, bool highFirst)
        {
            long v = 0;
            for (int k = 0; k < n; k++) {
                int i = highFirst ? off + n - 1 - k : n == 8 && k == 5 ? 5 : off + k;
                v |= (long) b[i] << 8 * k;
            }
            return v;
        }

        static byte[] Write(long v, int n, bool highFirst)
        {
            var b = new byte[n];
            for (int k = 0; k < n; k++)
                b[highFirst ? n - 1 - k : k] = (byte) (v >> 8 * k);
            return b;
        }
    }
}
