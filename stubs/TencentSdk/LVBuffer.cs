// Stand-in for the Java side of com.tencent.mm.sdk.platformtools.LVBuffer (the SDK jar), per tencent-sdk-behaviour.md.
using System;
using System.Text;
using Android.Runtime;

namespace TencentSdk
{
    /// <summary>
    /// '{', then ints and longs big-endian and strings as a 2-byte length and their bytes (default
    /// charset), then '}'. Building grows the buffer 4096 bytes at a time; parsing wraps the array.
    /// </summary>
    internal sealed class LVBuffer : IJavaInstance
    {
        const int AllocPerNew = 4096;
        const int MaxStringLength = 2048;

        byte[] buffer;
        int position;
        bool build;

        public string JavaClassName => "com/tencent/mm/sdk/platformtools/LVBuffer";

        internal static object New(string signature, object[] args) =>
            signature == "()V" ? new LVBuffer() : throw NoSuchMethod.Error("<init>" + signature);

        public object Call(string id, object[] a)
        {
            switch (id) {
            case "initBuild.()I":
                buffer = new byte[AllocPerNew];
                position = 0;
                build = true;
                Put(new byte[] { 0x7B });
                return 0;
            case "putInt.(I)I": return Put(Big((int) a[0], 4));
            case "putLong.(J)I": return Put(Big((long) a[0], 8));
            case "putString.(Ljava/lang/String;)I": return PutString((string) a[0]);
            case "buildFinish.()[B":
                Put(new byte[] { 0x7D });
                var built = new byte[position];
                Array.Copy(buffer, built, position);
                return built;
            case "initParse.([B)I": return InitParse((byte[]) a[0]);
            case "getInt.()I": return (int) Get(4);
            case "getLong.()J": return Get(8);
            case "getString.()Ljava/lang/String;": return GetString();
            case "checkGetFinish.()Z": return buffer.Length - position <= 1;
            default: throw NoSuchMethod.Error(id);
            }
        }

        static byte[] Big(long v, int n)
        {
            var b = new byte[n];
            for (int i = 0; i < n; i++)
                b[i] = (byte) (v >> 8 * (n - 1 - i));
            return b;
        }

        /// <summary>Appends bytes in build mode; the buffer must keep strictly more room than they take.</summary>
        int Put(byte[] bytes)
        {
            if (!build)
                throw new Java.Lang.Exception("Buffer For Parse");
            if (buffer.Length - position <= bytes.Length) {
                var grown = new byte[buffer.Length + AllocPerNew];
                Array.Copy(buffer, grown, position);
                buffer = grown;
            }
            Array.Copy(bytes, 0, buffer, position, bytes.Length);
            position += bytes.Length;
            return 0;
        }

        int PutString(string text)
        {
            if (!build)
                throw new Java.Lang.Exception("Buffer For Parse");
            var bytes = Encoding.UTF8.GetBytes(text ?? "");
            if (bytes.Length > MaxStringLength)
                throw new Java.Lang.Exception("Buffer String Length Error");
            var field = new byte[2 + bytes.Length];
            Array.Copy(Big(bytes.Length, 2), field, 2);
            Array.Copy(bytes, 0, field, 2, bytes.Length);
            return Put(field);
        }

        int InitParse(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0 || bytes[0] != 0x7B || bytes[bytes.Length - 1] != 0x7D) {
                buffer = null;
                return -1;
            }
            buffer = bytes;
            position = 1;
            build = false;
            return 0;
        }

        /// <summary>The index of the next n bytes in parse mode; past the end is java.nio's underflow.</summary>
        int Take(int n)
        {
            if (build)
                throw new Java.Lang.Exception("Buffer For Build");
            // Running past the end here throws Java.Lang.Exception whose message names
            // java.nio.BufferUnderflowException, whereas the real class reads through a
            // java.nio.ByteBuffer, which throws that exception type itself.
            if (buffer.Length - position < n)
                throw new Java.Lang.Exception("java.nio.BufferUnderflowException");
            position += n;
            return position - n;
        }

        long Get(int n)
        {
            int at = Take(n);
            long v = 0;
            for (int i = 0; i < n; i++)
                v = v << 8 | buffer[at + i];
            return v;
        }

        string GetString()
        {
            int length = (short) Get(2);
            if (length > MaxStringLength) {
                buffer = null;
                throw new Java.Lang.Exception("Buffer String Length Error");
            }
            // Likewise, a negative length gives Java.Lang.Exception carrying the
            // NegativeArraySizeException name as its message, where Java's allocation of a
            // negative-sized array throws a NegativeArraySizeException proper.
            if (length < 0)
                throw new Java.Lang.Exception("java.lang.NegativeArraySizeException: " + length);
            return length == 0 ? "" : Encoding.UTF8.GetString(buffer, Take(length), length);
        }
    }
}
