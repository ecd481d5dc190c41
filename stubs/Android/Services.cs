// Stand-in for Android's system services (Android.Net connectivity, Android.Locations location and
// geocoding): only what the NorriDor app calls. The device's settings drive them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using AndroidStandIn;

namespace Android.Net
{
    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool connected) { IsConnected = connected; }
        public bool IsConnected { get; private set; }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager() { }
        /// <summary>Connected per the device's network setting (wifi, mobile or none).</summary>
        public NetworkInfo GetNetworkInfo(ConnectivityType networkType)
        {
            var net = Host.Current.Network;
            // Always gives a NetworkInfo, connected only when the device setting names this type,
            // unlike Android, which gives null for a network type the device lacks.
            return new NetworkInfo(networkType == ConnectivityType.Wifi ? net == "wifi" : net == "mobile");
        }
    }
}

namespace Android.Locations
{
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; private set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string NetworkProvider = "network";
        public const string GpsProvider = "gps";

        internal LocationManager() { }

        /// <summary>The device's one location, or null when location is off.</summary>
        public Location GetLastKnownLocation(string provider)
        {
            var l = Host.Current.DeviceLocation;
            // Both providers give the same device location, and any other provider name gives null
            // here, unlike Android, which throws IllegalArgumentException for an unknown provider.
            if (l == null || (provider != NetworkProvider && provider != GpsProvider)) return null;
            return new Location(provider) { Latitude = l.Latitude, Longitude = l.Longitude };
        }

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            // The provider, minTime and minDistance arguments are ignored; the listener only joins
            // the device's list.
            Host.Current.AddLocationListener(listener);
        }

        public void RemoveUpdates(ILocationListener listener) { Host.Current.RemoveLocationListener(listener); }
    }

    public class Address : Java.Lang.Object
    {
        public Address(Java.Util.Locale locale) { }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>Asks the geocoding service (NORRIDOR_SERVICES, else Google's) over HTTP.</summary>
    public class Geocoder : Java.Lang.Object
    {
        readonly Java.Util.Locale locale;
        public Geocoder(Context context, Java.Util.Locale locale) { this.locale = locale; }

        public IList<Address> GetFromLocationName(string locationName, int maxResults)
        {
            var baseUrl = Environment.GetEnvironmentVariable("NORRIDOR_SERVICES");
            if (string.IsNullOrEmpty(baseUrl)) baseUrl = "http://maps.googleapis.com/";
            if (!baseUrl.EndsWith("/")) baseUrl += "/";
            string xml;
            // Without a connection, or when the service can't be reached, Android's geocoder throws IOException.
            if (Host.Current.Network == "none") throw new Java.IO.IOException("Service not Available");
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                try { xml = client.DownloadString(baseUrl + "maps/api/geocode/xml?address=" + Uri.EscapeDataString(locationName ?? "") + "&sensor=false"); }
                catch (WebException e) { throw new Java.IO.IOException(e.Message); }
            var list = new List<Address>();
            var root = XDocument.Parse(xml).Root;
            if ((string)root.Element("status") != "OK") return list;
            foreach (var r in root.Elements("result"))
            {
                if (list.Count >= maxResults) break;
                var loc = r.Element("geometry") == null ? null : r.Element("geometry").Element("location");
                if (loc == null) continue;
                list.Add(new Address(locale)
                {
                    Latitude = double.Parse((string)loc.Element("lat"), CultureInfo.InvariantCulture),
                    Longitude = double.Parse((string)loc.Element("lng"), CultureInfo.InvariantCulture)
                });
            }
            return list;
        }
    }
}
