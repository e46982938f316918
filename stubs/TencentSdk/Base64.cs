// Stand-in for the Java side of com.tencent.mm.algorithm.Base64 (the SDK jar), per tencent-sdk-behaviour.md.
using System;
using System.Text;

namespace TencentSdk
{
    internal static class Base64
    {
        const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

        /// <summary>Each code 0..255: its 6-bit value, 0 for '=', -1 for a non-alphabet char.</summary>
        static readonly int[] table = MakeTable();

        static int[] MakeTable()
        {
            var t = new int[256];
            for (int i = 0; i < t.Length; i++)
                t[i] = -1;
            for (int i = 0; i < Alphabet.Length; i++)
                t[Alphabet[i]] = i;
            t['='] = 0;
            return t;
        }

        internal static object New(string signature, object[] args) =>
            signature == "()V" ? new object() : throw NoSuchMethod.Error("<init>" + signature);

        internal static object Static(string id, object[] a)
        {
            switch (id) {
            case "encodeToString.([BZ)Ljava/lang/String;": return Encode((byte[]) a[0], (bool) a[1]);
            case "encodeToChar.([BZ)[C": return Encode((byte[]) a[0], (bool) a[1]).ToCharArray();
            case "encodeToByte.([BZ)[B": return Encoding.ASCII.GetBytes(Encode((byte[]) a[0], (bool) a[1]));
            case "decode.(Ljava/lang/String;)[B": return Decode(a[0] == null ? new int[0] : Codes(((string) a[0]).ToCharArray()));
            case "decode.([C)[B": return Decode(a[0] == null ? new int[0] : Codes((char[]) a[0]));
            case "decode.([B)[B": return Decode(Codes((byte[]) a[0], false));
            case "decodeFast.(Ljava/lang/String;)[B": return DecodeFast(Codes(((string) a[0]).ToCharArray()));
            case "decodeFast.([C)[B": return DecodeFast(Codes((char[]) a[0]));
            case "decodeFast.([B)[B": return DecodeFast(Codes((byte[]) a[0], true));
            default: throw NoSuchMethod.Error(id);
            }
        }

        /// <summary>Padded base64; with lineSep a CRLF after every 76 chars, never at the end.</summary>
        static string Encode(byte[] src, bool lineSep) =>
            Convert.ToBase64String(src ?? new byte[0], lineSep ? Base64FormattingOptions.InsertLineBreaks : Base64FormattingOptions.None);

        /// <summary>The codes that index the table: chars as they are (>= 256 is out of range).</summary>
        static int[] Codes(char[] chars)
        {
            var codes = new int[chars.Length];
            for (int i = 0; i < chars.Length; i++)
                codes[i] = chars[i];
            return codes;
        }

        /// <summary>Bytes masked to 0..255, or signed as Java's bytes (>= 0x80 then is out of range).</summary>
        static int[] Codes(byte[] bytes, bool signed)
        {
            var codes = new int[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
                codes[i] = signed ? (sbyte) bytes[i] : bytes[i];
            return codes;
        }

        /// <summary>The tolerant decoder: skips non-alphabet chars; null when the rest is not whole groups of 4.</summary>
        static byte[] Decode(int[] codes)
        {
            if (codes.Length == 0)
                return new byte[0];
            int valid = 0;
            foreach (var c in codes)
                if (table[c] >= 0)
                    valid++;
            if (valid % 4 != 0)
                return null;
            // Pads: the '=' passed scanning back to the first char of value > 0 (index 0 is never looked at).
            int pads = 0;
            for (int i = codes.Length - 1; i > 0 && table[codes[i]] <= 0; i--)
                if (codes[i] == '=')
                    pads++;
            var bytes = new byte[valid * 6 / 8 - pads];
            int bits = 0, acc = 0, n = 0;
            foreach (var c in codes) {
                if (table[c] < 0)
                    continue;
                acc = acc << 6 | table[c];
                bits += 6;
                if (bits >= 8) {
                    bits -= 8;
                    if (n < bytes.Length)
                        bytes[n++] = (byte) (acc >> bits);
                    acc &= (1 << bits) - 1;
                }
            }
            return bytes;
        }

        /// <summary>
        /// The fast decoder: trims non-alphabet chars at both ends, skips only the encoder's CRLF
        /// layout (when index 76 is '\r'), tolerates missing padding, validates nothing else.
        /// </summary>
        static byte[] DecodeFast(int[] c)
        {
            if (c.Length == 0)
                return new byte[0];
            int s = 0, e = c.Length - 1;
            while (s < e && table[c[s]] < 0)
                s++;
            while (e > 0 && table[c[e]] < 0)
                e--;
            int pad = c[e] == '=' ? (c[e - 1] == '=' ? 2 : 1) : 0;
            int count = e - s + 1;
            int seps = c.Length > 76 && c[76] == '\r' ? count / 78 << 1 : 0;
            var bytes = new byte[((count - seps) * 6 >> 3) - pad];
            int full = bytes.Length / 3 * 3, d = 0, i = s, groups = 0;
            while (d < full) {
                int v = table[c[i++]] << 18 | table[c[i++]] << 12 | table[c[i++]] << 6 | table[c[i++]];
                bytes[d++] = (byte) (v >> 16);
                bytes[d++] = (byte) (v >> 8);
                bytes[d++] = (byte) v;
                if (seps > 0 && ++groups == 19) {
                    i += 2;
                    groups = 0;
                }
            }
            if (d < bytes.Length) {
                int v = 0;
                for (int j = 0; i <= e - pad; j++)
                    v |= table[c[i++]] << 18 - j * 6;
                for (int r = 16; d < bytes.Length; r -= 8)
                    bytes[d++] = (byte) (v >> r);
            }
            return bytes;
        }
    }
}
