// Stand-in for the Java side of com.tencent.mm.algorithm.MD5 (the SDK jar), per tencent-sdk-behaviour.md.
using System;
using System.IO;

namespace TencentSdk
{
    internal static class MD5
    {
        const int DefaultBufferSize = 102400;

        internal static object Static(string id, object[] a)
        {
            Func<object> call;
            switch (id) {
            case "getMD5.(Ljava/io/File;)Ljava/lang/String;": call = () => OfFile(((Java.IO.File) a[0])?.Path, DefaultBufferSize); break;
            case "getMD5.(Ljava/io/File;I)Ljava/lang/String;": call = () => OfFile(((Java.IO.File) a[0])?.Path, (int) a[1]); break;
            case "getMD5.(Ljava/io/File;II)Ljava/lang/String;": call = () => OfFile(((Java.IO.File) a[0])?.Path, (int) a[1], (int) a[2]); break;
            case "getMD5.(Ljava/io/FileInputStream;I)Ljava/lang/String;": call = () => OfStream((Stream) a[0], (int) a[1], 0, long.MaxValue); break;
            case "getMD5.(Ljava/io/FileInputStream;III)Ljava/lang/String;": call = () => OfStream((Stream) a[0], (int) a[1], (int) a[2], (int) a[3]); break;
            case "getMD5.(Ljava/lang/String;)Ljava/lang/String;": call = () => OfFile((string) a[0], DefaultBufferSize); break;
            case "getMD5.(Ljava/lang/String;II)Ljava/lang/String;": call = () => OfFile((string) a[0], (int) a[1], (int) a[2]); break;
            case "getMessageDigest.([B)Ljava/lang/String;": call = () => Hex(Digest((byte[]) a[0])); break;
            case "getRawDigest.([B)[B": call = () => Digest((byte[]) a[0]); break;
            default: throw NoSuchMethod.Error(id);
            }
            // Every method catches its exceptions and answers null instead.
            try {
                return call();
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>The whole file, read min(bufSize, length) bytes at a time; null for an empty or missing file.</summary>
        static string OfFile(string path, int bufSize)
        {
            if (path == null || bufSize <= 0 || !File.Exists(path))
                return null;
            long size = Math.Min(bufSize, new FileInfo(path).Length);
            if (size == 0)
                return null;
            using (var stream = File.OpenRead(path))
                return OfStream(stream, (int) size, 0, long.MaxValue);
        }

        static string OfFile(string path, int offset, int length)
        {
            if (path == null || !File.Exists(path))
                return null;
            using (var stream = File.OpenRead(path))
                return OfStream(stream, DefaultBufferSize, offset, length);
        }

        /// <summary>Skips offset bytes, then hashes up to length bytes; the stream is left open.</summary>
        static string OfStream(Stream stream, int bufSize, int offset, long length)
        {
            if (stream == null || bufSize <= 0 || offset < 0 || length <= 0)
                return null;
            // FileInputStream.skip seeks, so it never reports fewer bytes than asked (it may pass EOF).
            stream.Seek(offset, SeekOrigin.Current);
            using (var md5 = System.Security.Cryptography.MD5.Create()) {
                var buffer = new byte[bufSize];
                int n;
                while (length > 0 && (n = stream.Read(buffer, 0, (int) Math.Min(bufSize, length))) > 0) {
                    md5.TransformBlock(buffer, 0, n, null, 0);
                    length -= n;
                }
                md5.TransformFinalBlock(buffer, 0, 0);
                return Hex(md5.Hash);
            }
        }

        static byte[] Digest(byte[] data)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return md5.ComputeHash(data);
        }

        static string Hex(byte[] digest) => BitConverter.ToString(digest).Replace("-", "").ToLowerInvariant();
    }
}
