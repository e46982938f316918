// The example: a host using the WeChat SDK bindings on text from the command line, then doing
// the host's part for the controls: it starts the app's activity on a device that grants location
// and has GPS on, delivers a fix, and pulls a VerticalRefreshLayout once.
using System;
using System.Text;
using Android.Content;
using Android.Locations;
using Android.Views;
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

            Application.IsGpsEnable = true;
            Application.LocationAction = (longitude, latitude) => Console.WriteLine("Location: longitude " + longitude + ", latitude " + latitude);
            Stubs.Device.Grants.Add(Android.Manifest.Permission.AccessFineLocation);
            var gps = (LocationManager)new Context().GetSystemService(Context.LocationService);
            gps.SetTestProviderEnabled(LocationManager.GpsProvider, true);
            new Context().StartActivity(new Intent(null, typeof(BaseActivity)));
            gps.SetTestProviderLocation(LocationManager.GpsProvider, new Location(LocationManager.GpsProvider) { Longitude = 121.47, Latitude = 31.23 });

            var refresh = new VerticalRefreshLayout { BeginHeaderRefreshingAction = () => Console.WriteLine("Refresh:  the header's refresh action ran") };
            // A finger pulls the layout down 400 px and lets go.
            refresh.AndroidView.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 100, 10, 0));
            refresh.AndroidView.DispatchTouchEvent(MotionEvent.Obtain(0, 50, MotionEventActions.Move, 100, 200, 0));
            refresh.AndroidView.DispatchTouchEvent(MotionEvent.Obtain(0, 100, MotionEventActions.Up, 100, 400, 0));
            refresh.EndHeaderRefreshing();
        }
    }
}
