// Stand-in for Google Play services (Android.Gms.Common, Android.Gms.Maps, Android.Gms.Maps.Model,
// Android.Gms.Analytics) and the support library's fragments (Android.Support.V4.App): only what the
// NorriDor app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Views;
using AndroidStandIn;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public static class GooglePlayServicesUtil
    {
        /// <summary>Per the device's setting (installed unless told otherwise).</summary>
        public static int IsGooglePlayServicesAvailable(Context context)
        {
            // Ignores the context and gives only Success or ServiceMissing, from the device's
            // setting; the real method can also report other states, such as an update being
            // required.
            return Host.Current.PlayServices ? ConnectionResult.Success : ConnectionResult.ServiceMissing;
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        /// <summary>
        /// Stores the values as given, unlike the real LatLng, which clamps latitude to [-90, 90]
        /// and wraps longitude into [-180, 180).
        /// </summary>
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public readonly double Latitude;
        public readonly double Longitude;
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal int ResourceId;
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) { return new BitmapDescriptor { ResourceId = resourceId }; }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal BitmapDescriptor Icon;
        internal string Title, Snippet;
        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions InvokeIcon(BitmapDescriptor icon) { Icon = icon; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions o) { Title = o.Title; Snippet = o.Snippet; Position = o.Position; Icon = o.Icon; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public LatLng Position { get; set; }
        internal BitmapDescriptor Icon;
    }
}

namespace Android.Gms.Maps
{
    public class GoogleMap : Java.Lang.Object
    {
        internal readonly List<Marker> Markers = new List<Marker>();
        internal CameraUpdate Camera;
        internal IInfoWindowAdapter Adapter;
        internal IOnInfoWindowClickListener Listener;
        internal Marker InfoMarker;
        internal View InfoView;

        internal GoogleMap() { }

        public interface IOnInfoWindowClickListener
        {
            void OnInfoWindowClick(Marker marker);
        }

        public interface IInfoWindowAdapter
        {
            View GetInfoWindow(Marker marker);
            View GetInfoContents(Marker marker);
        }

        public bool MyLocationEnabled { get; set; }
        public Marker AddMarker(MarkerOptions options) { var m = new Marker(options); Markers.Add(m); return m; }
        public void Clear() { Markers.Clear(); InfoMarker = null; InfoView = null; }
        /// <summary>
        /// Sets the camera at once, with no animation.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) { Camera = update; }
        public void SetInfoWindowAdapter(IInfoWindowAdapter adapter) { Adapter = adapter; }
        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) { Listener = listener; }

        /// <summary>A tapped marker shows the adapter's info window (GetInfoWindow, else GetInfoContents).</summary>
        internal void ShowInfoWindow(Marker m, Context context)
        {
            View v = null;
            if (Adapter != null) v = Adapter.GetInfoWindow(m) ?? Adapter.GetInfoContents(m);
            // The default info window here shows only the title; the real default also shows the
            // snippet.
            if (v == null) v = new Android.Widget.TextView(context) { Text = m.Title };
            InfoMarker = m;
            InfoView = v;
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal LatLng Target;
        internal float Zoom;
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) { return new CameraUpdate { Target = latLng, Zoom = zoom }; }
    }

    public class GoogleMapOptions : Java.Lang.Object
    {
        /// <summary>
        /// Both ignore their argument and change nothing, unlike the real options.
        /// </summary>
        public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled) { return this; }
        public GoogleMapOptions InvokeCompassEnabled(bool enabled) { return this; }
    }

    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        SupportMapFragment() { }
        /// <summary>
        /// The options are ignored.
        /// </summary>
        public static SupportMapFragment NewInstance(GoogleMapOptions options) { return new SupportMapFragment(); }

        /// <summary>Null until a committed transaction has added the fragment.</summary>
        public GoogleMap Map { get; private set; }

        internal override View CreateView(Context context)
        {
            if (Map == null) Map = new GoogleMap();
            return new MapSurface(context, Map);
        }
    }

    /// <summary>The map's view inside its container; the device prints the map here.</summary>
    internal class MapSurface : View
    {
        internal MapSurface(Context context, GoogleMap map) : base(context) { Map = map; }
        internal GoogleMap Map { get; private set; }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        internal string Tag;
        internal View View;
        internal virtual View CreateView(Context context) { return null; }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Activity;
        internal readonly List<Fragment> Added = new List<Fragment>();
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }

        public Fragment FindFragmentByTag(string tag) { return Added.LastOrDefault(f => f.Tag == tag); }
        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        /// <summary>Puts the fragment's view into the container, in place of the fragments there.</summary>
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(() =>
            {
                var container = manager.Activity.FindViewById(containerViewId) as ViewGroup;
                if (container == null) throw new ArgumentException("No view found for id 0x" + containerViewId.ToString("x") + " for fragment " + fragment.GetType().Name);
                foreach (var f in manager.Added.Where(f => f.View != null && f.View.ParentGroup == container).ToList())
                {
                    container.Children.Remove(f.View);
                    f.View.ParentGroup = null;
                    manager.Added.Remove(f);
                }
                manager.Added.Remove(fragment);
                fragment.Tag = tag;
                if (fragment.View == null) fragment.View = fragment.CreateView(manager.Activity);
                if (fragment.View != null)
                {
                    if (fragment.View.ParentGroup != null) { fragment.View.ParentGroup.Children.Remove(fragment.View); fragment.View.ParentGroup = null; }
                    container.AddView(fragment.View);
                }
                manager.Added.Add(fragment);
            });
            return this;
        }

        /// <summary>
        /// Does nothing; the real Show makes a hidden fragment visible.
        /// </summary>
        public FragmentTransaction Show(Fragment fragment) { return this; }

        public int Commit()
        {
            // Runs the operations at once and returns 0; the real Commit schedules them on the
            // main thread and returns a negative number when the transaction is not on the back
            // stack.
            foreach (var op in ops) op();
            ops.Clear();
            return 0;
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager fragments;
        public FragmentManager SupportFragmentManager { get { return fragments ?? (fragments = new FragmentManager(this)); } }

        /// <summary>Called after OnResume.</summary>
        protected virtual void OnResumeFragments() { }

        internal override void PerformResume()
        {
            if (Resumed || Destroyed) return;
            base.PerformResume();
            OnResumeFragments();
        }
    }
}

namespace Android.Gms.Analytics
{
    public class GoogleAnalytics : Java.Lang.Object
    {
        /// <summary>
        /// Makes a new instance on each call; the real method returns one shared instance.
        /// </summary>
        public static GoogleAnalytics GetInstance(Context context) { return new GoogleAnalytics(); }
        public Tracker NewTracker(string trackingId) { return new Tracker(trackingId); }
    }

    /// <summary>Keeps the hits sent; the device shows them.</summary>
    public class Tracker : Java.Lang.Object
    {
        internal Tracker(string trackingId) { TrackingId = trackingId; Hits = new List<IDictionary<string, string>>(); }
        public string TrackingId { get; private set; }
        public IList<IDictionary<string, string>> Hits { get; private set; }

        public void Send(IDictionary<string, string> hit)
        {
            var h = new Dictionary<string, string>(hit);
            h["&tid"] = TrackingId;
            Hits.Add(h);
            // Records the hit for the device instead of sending it to Google Analytics.
            Host.Current.AddHit(h);
        }
    }

    public static class HitBuilders
    {
        public class EventBuilder : Java.Lang.Object
        {
            readonly Dictionary<string, string> hit = new Dictionary<string, string> { { "&t", "event" } };
            public EventBuilder SetCategory(string category) { hit["&ec"] = category; return this; }
            public EventBuilder SetAction(string action) { hit["&ea"] = action; return this; }
            public IDictionary<string, string> Build() { return new Dictionary<string, string>(hit); }
        }
    }
}
