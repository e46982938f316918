// Stand-in for the Android host's location service (android.location): the device's
// LocationManager keeps each provider on or off and the update requests made to it until they
// are removed; a test provider's location (SetTestProviderLocation) is delivered to the
// listeners of that provider.
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Locations
{
    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public sealed class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        /// <summary>An update request: its provider, minimum time (ms) and distance (m), and listener.</summary>
        public sealed class Request
        {
            public string Provider;
            public long MinTime;
            public float MinDistance;
            public ILocationListener Listener;
        }

        readonly HashSet<string> enabled = new HashSet<string>();

        internal LocationManager() { }

        public List<Request> Requests { get; } = new List<Request>();

        public bool IsProviderEnabled(string provider) => enabled.Contains(provider);

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener) =>
            Requests.Add(new Request { Provider = provider, MinTime = minTime, MinDistance = minDistance, Listener = listener });

        public void RemoveUpdates(ILocationListener listener) => Requests.RemoveAll(r => r.Listener == listener);

        public void SetTestProviderEnabled(string provider, bool enabled)
        {
            if (enabled)
                this.enabled.Add(provider);
            else
                this.enabled.Remove(provider);
        }

        public void SetTestProviderLocation(string provider, Location location)
        {
            if (IsProviderEnabled(provider))
                foreach (var request in Requests.Where(r => r.Provider == provider).ToList())
                    request.Listener.OnLocationChanged(location);
        }
    }
}
