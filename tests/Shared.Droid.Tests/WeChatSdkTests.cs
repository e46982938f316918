/*
 * Calls the SDK bindings as an app would, with literal expected values. It covers encoding and
 * digests, byte-order conversion, an unsigned user id, a marker-framed field buffer, stored
 * language settings, an API-level text workaround, a replaceable event pool and persisted
 * preferences. Each test that changes the default locale, the system resources locale, the SDK
 * level or the event pool saves the old value first. It restores that value in finally, and test
 * parallelization is turned off for the assembly.
 */
using System;
using System.IO;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Com.Tencent.MM.Algorithm;
using Com.Tencent.MM.Sdk;
using Com.Tencent.MM.Sdk.Event;
using Com.Tencent.MM.Sdk.Platformtools;
using Com.Tencent.MM.Sdk.Plugin;
using Java.Util;
using Xunit;

namespace Shared.Droid.Tests
{
    /// <summary>
    /// The WeChat SDK bindings as a caller uses them. One class, so that the tests that change
    /// process-wide state (and put it back) never run at the same time.
    /// </summary>
    public class WeChatSdkTests
    {
        [Fact]
        public void Base64RoundTripsWithAndWithoutLineSeparators()
        {
            Assert.Equal("aGVsbG8=", Base64.EncodeToString(Encoding.ASCII.GetBytes("hello"), false));
            // The cast wraps modulo 256, so i = 7 gives 259 → 3, which mixes the byte values.
            var data = new byte[58];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte) (i * 37);
            var plain = Base64.EncodeToString(data, false);
            var lines = Base64.EncodeToString(data, true);
            // 58 bytes make 20 groups of three (the last one padded), so the encoding is 20 × 4 =
            // 80 characters.
            Assert.Equal(80, plain.Length);
            // With separators on, a CRLF is put after the first 76 characters.
            Assert.Equal(plain.Substring(0, 76) + "\r\n" + plain.Substring(76), lines);
            Assert.Equal(data, Base64.Decode(plain));
            Assert.Equal(data, Base64.Decode(lines));
            Assert.Equal(data, Base64.DecodeFast(lines));
            // A two-character input with no padding decodes to null instead of throwing.
            Assert.Null(Base64.Decode("QQ"));
        }

        [Fact]
        public void MD5DigestsFilesStreamsPathsAndBytes()
        {
            // This is the MD5 hex of the three bytes written to the file below, so the file,
            // stream and path forms must all agree with it.
            const string abc = "900150983cd24fb0d6963f7d28e17f72";
            var path = Path.GetTempFileName();
            try {
                File.WriteAllText(path, "abc");
                Assert.Equal(abc, MD5.GetMD5(new Java.IO.File(path)));
                using (var stream = File.OpenRead(path))
                    Assert.Equal(abc, MD5.GetMD5(stream, 2));
                Assert.Equal(abc, MD5.GetMD5(path));
                // The three-argument form gives a digest different from the whole file.
                Assert.Equal("92eb5ffee6ae2fec3ad71c777531578f", MD5.GetMD5(path, 1, 1));
                // A missing file yields null, not an exception.
                Assert.Null(MD5.GetMD5(path + ".missing"));
            } finally {
                File.Delete(path);
            }
            var bytes = Encoding.ASCII.GetBytes("abc");
            Assert.Equal(abc, MD5.GetMessageDigest(bytes));
            // The raw 16 bytes, shown as lowercase hex, match the hex that GetMessageDigest
            // returns.
            Assert.Equal(abc, BitConverter.ToString(MD5.GetRawDigest(bytes)).Replace("-", "").ToLowerInvariant());
        }

        [Fact]
        public void TypeTransformConvertsBothByteOrders()
        {
            var b = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
            // HL reads the high byte first, so b[0..3] = 0,1,2,3 gives 0x00010203. LH reads the
            // low byte first, so from offset 1 the bytes 1,2,3,4 give 0x04030201.
            Assert.Equal(0x00010203, TypeTransform.ByteArrayHLToInt(b));
            Assert.Equal(0x04030201, TypeTransform.ByteArrayLHToInt(b, 1));
            Assert.Equal(0x0102030405060708, TypeTransform.ByteArrayHLToLong(b, 1));
            Assert.Equal(0x0706050403020100, TypeTransform.ByteArrayLHToLong(b));
            // The SDK's bug: with an offset, bits 40..47 still come from b[5].
            Assert.Equal(0x0807050504030201, TypeTransform.ByteArrayLHToLong(b, 1));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, TypeTransform.IntToByteArrayHL(0x01020304));
            Assert.Equal(new byte[] { 4, 3, 2, 1 }, TypeTransform.IntToByteArrayLH(0x01020304));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, TypeTransform.LongToByteArrayHL(0x0102030405060708));
            Assert.Equal(new byte[] { 8, 7, 6, 5, 4, 3, 2, 1 }, TypeTransform.LongToByteArrayLH(0x0102030405060708));
        }

        [Fact]
        public void UINReadsUserIdsAboveIntMaxValueAsUnsigned()
        {
            // 3000000000 is above int.MaxValue (2147483647). IntValue wraps it to 3000000000 -
            // 2^32 = -1294967296, while LongValue and ToString keep it unsigned.
            var uin = new UIN(3000000000L);
            Assert.Equal(3000000000L, uin.LongValue());
            Assert.Equal("3000000000", uin.ToString());
            Assert.Equal(unchecked((int) 3000000000L), uin.IntValue());
            // ValueOf parses the unsigned text back to that same wrapped int.
            Assert.Equal(uin.IntValue(), UIN.ValueOf(uin.ToString()));
        }

        [Fact]
        public void LVBufferBuildsAndParsesFields()
        {
            var builder = new LVBuffer();
            builder.InitBuild();
            builder.PutInt(1);
            builder.PutLong(2);
            builder.PutString("ab");
            var bytes = builder.BuildFinish();
            // The layout is a 0x7B start byte, then the int as 4 high-first bytes, the long as 8,
            // and the string as a 2-byte length (0, 2) followed by its bytes, ending with 0x7D.
            Assert.Equal(new byte[] { 0x7B, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 2, 0, 2, 0x61, 0x62, 0x7D }, bytes);
            var parser = new LVBuffer();
            // InitParse returns 0 on success, and the fields are then read back in the order they
            // were put.
            Assert.Equal(0, parser.InitParse(bytes));
            Assert.Equal(1, parser.Int);
            Assert.Equal(2L, parser.Long);
            Assert.Equal("ab", parser.String);
            Assert.True(parser.CheckGetFinish());
            // The input is rejected with -1 when the first byte is not 0x7B or the last byte is
            // not 0x7D.
            Assert.Equal(-1, parser.InitParse(new byte[] { 1, 0x7D }));
            Assert.Equal(-1, parser.InitParse(new byte[] { 0x7B, 1 }));

            // Past the first 4096 bytes the buffer grows.
            var text = new string('x', 2048);
            // InitBuild restarts the same builder. Three strings take 3 × (2 + 2048) = 6150 bytes,
            // plus the two marker bytes.
            builder.InitBuild();
            for (int i = 0; i < 3; i++)
                builder.PutString(text);
            Assert.Equal(0, parser.InitParse(builder.BuildFinish()));
            for (int i = 0; i < 3; i++)
                Assert.Equal(text, parser.String);
        }

        [Fact]
        public void LocaleUtilSavesAndLoadsTheApplicationLanguage()
        {
            var context = new Context();
            var prefs = MMAppMgr.GetSharedPreferences(context, 0);
            var system = Locale.Default;
            var systemResources = Resources.System.Configuration.Locale;
            try {
                Locale.Default = new Locale("zh", "HK");
                // With nothing saved the stored setting is the default, while the resolved
                // language for zh-HK is Taiwan.
                Assert.Equal(LocaleUtil.LanguageDefault, LocaleUtil.LoadApplicationLanguageSettings(prefs, context));
                Assert.Equal(LocaleUtil.Taiwan, LocaleUtil.LoadApplicationLanguage(prefs, context));

                LocaleUtil.SaveApplicationLanguage(prefs, context, LocaleUtil.Japanese);
                Assert.Equal("ja", LocaleUtil.ApplicationLanguage);
                // A fresh preferences object reads "ja" back, so the save has been persisted and
                // not just cached.
                Assert.Equal("ja", LocaleUtil.LoadApplicationLanguage(MMAppMgr.GetSharedPreferences(context, 0), context));

                LocaleUtil.UpdateApplicationResourceLocale(context, LocaleUtil.TransLanguageToLocale("ja"));
                Assert.Equal(new Locale("ja"), context.Resources.Configuration.Locale);
                // The update changes both the context's configuration and the system resources'
                // configuration, which is why finally restores the system locale too.
                Assert.Equal(new Locale("ja"), Resources.System.Configuration.Locale);
            } finally {
                LocaleUtil.SaveApplicationLanguage(prefs, context, LocaleUtil.LanguageDefault);
                Locale.Default = system;
                Resources.System.Configuration.Locale = systemResources;
            }
        }

        [Fact]
        public void SpecilApiUtilReplacesLineBreaksOnlyOnApi16()
        {
            var sdk = Build.VERSION.SdkInt;
            try {
                Build.VERSION.SdkInt = (BuildVersionCodes) 16;
                // On level 16 a line break becomes 312 spaces in FixInAPI16 and a single space in
                // KillsplitAPI16. On 17 both return the text unchanged.
                Assert.Equal("a" + new string(' ', 312) + "b", SpecilApiUtil.FixInAPI16("a\nb"));
                Assert.Equal("a b", SpecilApiUtil.KillsplitAPI16("a\nb"));
                Build.VERSION.SdkInt = (BuildVersionCodes) 17;
                Assert.Equal("a\nb", SpecilApiUtil.FixInAPI16("a\nb"));
                Assert.Equal("a\nb", SpecilApiUtil.KillsplitAPI16("a\nb"));
            } finally {
                Build.VERSION.SdkInt = sdk;
            }
        }

        [Fact]
        public void EventPoolFactoryKeepsTheCallersPool()
        {
            // This expects that no other code has left a pool installed.
            Assert.Null(EventPoolFactory.Impl);
            var pool = new Pool();
            try {
                EventPoolFactory.Impl = pool;
                Assert.Same(pool, EventPoolFactory.Impl);
            } finally {
                EventPoolFactory.Impl = null;
            }
            Assert.Null(EventPoolFactory.Impl);
        }

        [Fact]
        public void MMAppMgrGivesLastingPreferencesAndAPluginManager()
        {
            var context = new Context();
            MMAppMgr.Activate(true);
            var editor = MMAppMgr.GetSharedPreferences(context, 0).Edit().PutString("nickname", "Ada");
            // An edit is not visible until Commit, which returns true once the value is written.
            Assert.Null(MMAppMgr.GetSharedPreferences(context, 0).GetString("nickname", null));
            Assert.True(editor.Commit());
            Assert.Equal("Ada", MMAppMgr.GetSharedPreferences(context, 0).GetString("nickname", null));
            Assert.IsAssignableFrom<IMMPluginAPI>(MMAppMgr.GetPluginMgr(context));
        }

        /// <summary>
        /// A stub that refuses adds and removes and ignores publishing. Only its identity is
        /// checked.
        /// </summary>
        sealed class Pool : Java.Lang.Object, EventPoolFactory.IEventPool
        {
            public bool Add(string eventId, IListener listener) => false;
            public bool Remove(string eventId, IListener listener) => false;
            public void Publish(IEvent e) { }
            public void AsyncPublish(IEvent e) { }
            public void AsyncPublish(IEvent e, Looper looper) { }
            public void Release(int scope) { }
        }
    }
}
