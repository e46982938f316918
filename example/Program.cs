// The example: a host using the WeChat SDK bindings on text from the command line.
using System;
using System.Text;
using Com.Tencent.MM.Algorithm;
using Com.Tencent.MM.Sdk.Platformtools;

namespace Shared.Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            var text = args.Length > 0 ? string.Join(" ", args) : "Hello, WeChat SDK";
            var bytes = Encoding.UTF8.GetBytes(text);

            var base64 = Base64.EncodeToString(bytes, false);
            Console.WriteLine("Text:     " + text);
            Console.WriteLine("Base64:   " + base64);
            Console.WriteLine("Decoded:  " + Encoding.UTF8.GetString(Base64.Decode(base64)));
            Console.WriteLine("MD5:      " + MD5.GetMessageDigest(bytes));

            var builder = new LVBuffer();
            builder.InitBuild();
            builder.PutString(text);
            var built = builder.BuildFinish();
            Console.WriteLine("LVBuffer: " + BitConverter.ToString(built).Replace('-', ' '));

            var parser = new LVBuffer();
            parser.InitParse(built);
            Console.WriteLine("Parsed:   " + parser.String);
        }
    }
}
