/*
 * Shows partners of category 6 as markers on a Google map and opens a detail screen when a
 * marker's info window is tapped. When Play Services is available, OnCreate and OnResumeFragments
 * each attach the map fragment and call SetupMapIfNeeded, which fixes CurrentLocation, starts a
 * background lookup in GetPartners and centres the camera. The lookup result comes back on the UI
 * thread to AddMarkersToMap, which draws pins, shows an empty-result text or an error alert, and
 * closes the progress dialog opened in OnResumeFragments. OnInfoWindowClick searches the response
 * kept from the last drawn result by marker title. OnPause and OnResume track the time spent in
 * the background and open the login screen after more than 60 seconds away, unless the account
 * stays logged in.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using NorriDor.Business.BL;
using NorriDor.Business.BalanceService;
using NorriDor.Business.Managers;
using NorriDor.Business.NearbyService;
using NorriDor.DL;

namespace NorriDor.Android.Screens
{
    /// <summary>
    /// The activity is its own info window click listener, so SetupMapIfNeeded can register this
    /// instance with the map.
    /// </summary>
    [Activity(Theme = "@style/Theme.Splash", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NearbyMapCarwashScreen : FragmentActivity, GoogleMap.IOnInfoWindowClickListener
    {
        /// <summary>
        /// The only entry in the category array that GetPartners sends with the lookup.
        /// </summary>
        const int PartnerCategoryId = 6;
        /// <summary>
        /// Drawable used for every marker this screen draws.
        /// </summary>
        const int partnericon = Resource.Drawable.carwash;

        /// <summary>
        /// Set by SetCurrentLocation before each lookup and read on the lookup thread. It is not
        /// cleared between calls, so when no provider can be chosen it keeps whatever value it
        /// already had.
        /// </summary>
        public Location CurrentLocation;

        /// <summary>
        /// Opened by OnResumeFragments and closed by AddMarkersToMap, or by SetupMapIfNeeded when
        /// no map is available.
        /// </summary>
        public ProgressDialog progress;

        /// <summary>
        /// Taken from the fragment once and then kept. While it is null, SetupMapIfNeeded neither
        /// starts a lookup nor configures the map.
        /// </summary>
        GoogleMap _map;
        SupportMapFragment _mapFragment;
        /// <summary>
        /// Null until a lookup returns at least one partner. It is written only on the UI thread,
        /// in AddMarkersToMap.
        /// </summary>
        NearByResponse nearbyresponse;
        global::Android.Support.V4.App.FragmentManager fragmentManager;
        FrameLayout frame;
        /// <summary>
        /// Holds the empty-result text that replaces the map when nothing is found.
        /// </summary>
        TextView error;

        /// <summary>
        /// Set by OnPause and cleared by OnResume, which checks both this flag and LastActivity
        /// before asking for a new login.
        /// </summary>
        public bool IsInBackground = false;
        public DateTime LastActivity;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView (Resource.Layout.NearbyMapCarwashScreen);

            error = FindViewById<TextView>(Resource.Id.error);

            // map objects are inside a tertiary layout that frame represents
            frame = FindViewById<FrameLayout>(Resource.Id.content_map_frame);
            fragmentManager = this.SupportFragmentManager;

            // Without Play Services no map is built, and only a non-cancelable dialog appears; its
            // button leads to the store and closes this screen.
            if (IsGoogleMapsInstalled())
            {
                // OnResumeFragments repeats both calls, so on a first start SetupMapIfNeeded runs
                // twice, and each run that gets a map starts its own lookup.
                InitMapFragment();
                SetupMapIfNeeded();
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(NearbyListScreen.context);
                alert.SetMessage("Om gebruik te maken van de kaartweergave dient u Google Play Service te installeren.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("Installeren", InstallPlayServicesClicked);

                AlertDialog alertDialog = alert.Create();
                alertDialog.Show();
            }
        }

        /// <summary>
        /// Returns true only when the availability check reports Success; every other status gives
        /// false.
        /// </summary>
        public bool IsGoogleMapsInstalled()
        {
            int result = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this.ApplicationContext);

            if (result == ConnectionResult.Success)
            {
                return true;
            }

            return false;
        }

        protected override void OnPause()
        {
            // Records when the screen left the foreground so OnResume can measure how long it was
            // away.
            LastActivity = DateTime.Now;
            IsInBackground = true;

            base.OnPause();

            if (IsGoogleMapsInstalled())
            {
                // Removes every child of mapholder and adds back only frame. Its id is reset to
                // content_map_frame because InitMapFragment places the map fragment by frame.Id,
                // and it is sized to fill the holder.
                FindViewById<LinearLayout>(Resource.Id.mapholder).RemoveAllViews();

                frame.Id = Resource.Id.content_map_frame;
                frame.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                FindViewById<LinearLayout>(Resource.Id.mapholder).AddView(frame);
            }
        }

        protected override void OnResume()
        {
            // Example: paused at 0 s and resumed at 61 s with StayLoggedIn false, LastActivity is
            // older than now minus 60 s, so LoginScreen starts; resumed at 30 s, nothing happens.
            // On the very first resume IsInBackground is still false, so no login is asked for.
            var accountInfo = NorriDor.Database.DataManager.GetAccount();

            if (accountInfo != null)
            {
                if (!accountInfo.StayLoggedIn)
                {
                    if (LastActivity < DateTime.Now.AddSeconds(-60) && IsInBackground)
                    {
                        // This activity is not finished, so it remains below the login screen.
                        StartActivity(typeof(LoginScreen));
                    }
                }
            }

            // Cleared whether or not a login was started, so a second resume without a pause in
            // between never triggers it.
            IsInBackground = false;
            LastActivity = DateTime.Now;

            base.OnResume();
        }

        protected override void OnResumeFragments()
        {
            if (IsGoogleMapsInstalled())
            {
                // A dialog from a lookup that has not finished yet is closed before the new one.
                if (progress != null)
                {
                    progress.Dismiss();
                }
                // Shown before the map setup, which starts the partner lookup, so the dialog is up
                // before AddMarkersToMap dismisses it.
                progress = ProgressDialog.Show(NearbyListScreen.context, string.Empty, this.Resources.GetText(Resource.String.Loading), true);

                base.OnResumeFragments();

                InitMapFragment ();
                SetupMapIfNeeded ();

                // Raises the holder, and the map frame inside it, above sibling views.
                FindViewById<LinearLayout>(Resource.Id.mapholder).BringToFront();
                FindViewById<LinearLayout>(Resource.Id.mapholder).BringChildToFront (frame);
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(NearbyListScreen.context);
                alert.SetMessage("Om gebruik te maken van de kaartweergave dient u Google Play Service te installeren.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("Installeren", InstallPlayServicesClicked);

                AlertDialog alertDialog = alert.Create();
                alertDialog.Show();
            }
        }

        void InstallPlayServicesClicked(object sender, DialogClickEventArgs args)
        {
            // Opens the store page of the Play Services package, then closes this screen.
            Intent intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=com.google.android.gms"));
            this.StartActivity(intent);

            this.Finish();
        }

        /// <summary>
        /// Runs the lookup on a new thread so the network call does not block the UI thread. Only
        /// AddMarkersToMap, posted back through RunOnUiThread, touches the map and the views.
        /// </summary>
        private void GetPartners()
        {
            new Thread(new ThreadStart(() =>
                {
                    // Fuel categories come from the local store first; the balance service is
                    // asked only when none are stored.
                    var fuelCats = NorriDor.Database.DataManager.GetFuelCats();

                    string fuelCatsString = string.Empty;

                    if(fuelCats != null)
                    {
                        fuelCatsString = fuelCats.FuelCats;
                    }
                    else
                    {
                        var balance = BalanceManager.GetBalanceWithoutSaldo();
                        fuelCatsString = balance.FuelCats;
                    }

                    // CurrentLocation, never null after SetCurrentLocation, is the default centre;
                    // a valid search spot replaces it.
                    decimal lat = Convert.ToDecimal(CurrentLocation.Latitude);
                    decimal lon = Convert.ToDecimal(CurrentLocation.Longitude);

                    var selectedSearchLocation = SearchLocationManager.Instance.currentSearchLocation;
                    if (selectedSearchLocation != null && selectedSearchLocation.isValidLocation())
                    {
                        lat = Convert.ToDecimal(selectedSearchLocation.latitude);
                        lon = Convert.ToDecimal(selectedSearchLocation.longitude);
                    }

                    // Asks for category 6 partners at the chosen point.
                    var nearbyresponse = NearbyManager.GetPartners(lat, lon, 100, 10, 0, new int[] { PartnerCategoryId }, fuelCatsString);

                    // Passes the local response on, not the field, which AddMarkersToMap sets only
                    // when it draws markers.
                    RunOnUiThread(() =>
                        {
                            AddMarkersToMap(nearbyresponse);
                        });
                }
            )).Start();
        }

        /// <summary>
        /// Handles three outcomes. A non-empty ErrorMessage shows an alert and leaves the map as it
        /// was. No error and no partners hides the map and shows the empty text. Otherwise the old
        /// markers are cleared and one pin is drawn per partner.
        /// </summary>
        void AddMarkersToMap(NearByResponse nearbyresponse)
        {
            if (string.IsNullOrEmpty(nearbyresponse.ErrorMessage))
            {
                if (nearbyresponse.PartnerResult.Partners.Length > 0)
                {
                    error.Visibility = ViewStates.Gone;
                    FindViewById<LinearLayout>(Resource.Id.mapholder).Visibility = ViewStates.Visible;

                    // Clearing first means pins from an earlier lookup never remain beside the new
                    // ones.
                    _map.Clear();
                    // Stored with the markers drawn from it, so OnInfoWindowClick finds the partner
                    // behind a marker even after a later lookup failed or found nothing.
                    this.nearbyresponse = nearbyresponse;
                    foreach (Partner item in nearbyresponse.PartnerResult.Partners)
                    {
                        var bitmapDescriptor = BitmapDescriptorFactory.FromResource(partnericon);

                        // Coordinates arrive as strings. The invariant culture keeps "52.1"
                        // parsing as a dot-decimal number even on a device whose locale uses a
                        // comma; a non-numeric value throws here.
                        double lat = double.Parse(item.Address.Latitude, NumberStyles.Float, NumberFormatInfo.InvariantInfo);
                        double lon = double.Parse(item.Address.Longitude, NumberStyles.Float, NumberFormatInfo.InvariantInfo);

                        // Title and snippet both hold FullName; the title is the key
                        // OnInfoWindowClick uses to find the partner again.
                        var marker = new MarkerOptions().SetPosition(new LatLng(lat, lon)).InvokeIcon(bitmapDescriptor).SetSnippet(item.FullName).SetTitle(item.FullName);

                        _map.AddMarker(marker);
                    }
                }
                else
                {
                    error.Visibility = ViewStates.Visible;
                    // Invisible rather than Gone, so the holder keeps its space in the layout.
                    FindViewById<LinearLayout>(Resource.Id.mapholder).Visibility = ViewStates.Invisible;
                    error.Text = this.Resources.GetText(Resource.String.EmptyResult);
                }
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(NearbyListScreen.context);
                alert.SetMessage(nearbyresponse.ErrorMessage);
                alert.SetCancelable(true);
                // The only button is wired to DialogClicked, which does nothing; the alert closes
                // on the tap and, being cancelable, also closes on back.
                alert.SetNegativeButton("OK", DialogClicked);

                AlertDialog alertDialog = alert.Create();
                alertDialog.Show();
            }
            // Dismisses the dialog opened in OnResumeFragments on every path: pins drawn, empty result
            // or error.
            progress.Dismiss();
        }

        /// <summary>
        /// Empty handler, because an alert dismisses itself when one of its buttons is tapped.
        /// </summary>
        public void DialogClicked(object sender, DialogClickEventArgs args)
        {

        }

        /// <summary>
        /// Reuses a fragment already registered under the tag "map". A new one gets zoom buttons
        /// off and the compass on. Commit schedules the transaction rather than running it at once,
        /// so the fragment may not have a map right after this returns.
        /// </summary>
        private void InitMapFragment()
        {
            _mapFragment = fragmentManager.FindFragmentByTag("map") as SupportMapFragment;
            if (_mapFragment == null)
            {
                var mapOptions = new GoogleMapOptions()
                    .InvokeZoomControlsEnabled(false)
                    .InvokeCompassEnabled(true);

                global::Android.Support.V4.App.FragmentTransaction fragTx = fragmentManager.BeginTransaction();

                if (_mapFragment == null)
                {
                    _mapFragment = SupportMapFragment.NewInstance(mapOptions);
                }

                // Puts the map fragment into the frame's container. This needs frame and
                // fragmentManager, which OnCreate sets.
                fragTx.Replace(frame.Id, _mapFragment, "map");
                fragTx.Show(_mapFragment);
                fragTx.Commit();
            }
        }

        /// <summary>
        /// SetCurrentLocation runs first because both GetPartners and the camera move below read
        /// CurrentLocation.
        /// </summary>
        private void SetupMapIfNeeded()
        {
            SetCurrentLocation();

            if (_map == null)
            {
                _map = _mapFragment.Map;
            }

            if (_map != null)
            {
                // Starts the lookup thread before the map is configured; its result is drawn later
                // on the UI thread.
                GetPartners();

                double latitude = CurrentLocation.Latitude;
                double longitude = CurrentLocation.Longitude;

                // Uses the same choice of point as GetPartners, so the camera centres on the spot
                // that was searched, at zoom level 12.
                var selectedSearchLocation = SearchLocationManager.Instance.currentSearchLocation;
                if (selectedSearchLocation != null && selectedSearchLocation.isValidLocation())
                {
                    latitude = selectedSearchLocation.latitude;
                    longitude = selectedSearchLocation.longitude;
                }

                // Turns on the map's own-location layer and hands this activity to
                // CustomInfoWindowAdapter and as the click listener.
                _map.MyLocationEnabled = true;
                _map.SetInfoWindowAdapter(new CustomInfoWindowAdapter(this));
                _map.SetOnInfoWindowClickListener(this);
                _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(latitude, longitude), 12));
            }
            else if (progress != null)
            {
                // Without a map no lookup starts, so nothing else would close the dialog.
                progress.Dismiss();
            }
        }

        /// <summary>
        /// Finds the partner by comparing FullName with the marker title. The loop does not stop at
        /// a match, so when two partners share a name the last one is opened.
        /// </summary>
        public void OnInfoWindowClick(Marker marker)
        {
            if (marker != null)
            {
                var intent = new Intent(this, typeof(PartnerDetailsScreen));

                Partner partner = null;

                foreach (var p in nearbyresponse.PartnerResult.Partners)
                {
                    if (p.FullName == marker.Title)
                    {
                        partner = p;
                    }
                }
                
                // Without a name match, for example a marker left from an earlier lookup,
                // partner stays null and nothing opens.
                if (partner != null)
                {
                    // Passes the coordinates on as their original strings; street and postcode
                    // with city each go as one joined string.
                    intent.PutExtra("Name", partner.FullName);
                    intent.PutExtra("Street", partner.Address.Address1 + " " + partner.Address.HouseNumber);
                    intent.PutExtra("ZipcodeCity", partner.Address.ZipCode + " " + partner.Address.City);
                    intent.PutExtra("Latitude", partner.Address.Latitude);
                    intent.PutExtra("Longitude", partner.Address.Longitude);
                    intent.PutExtra("Remark1", partner.Remark1);
                    intent.PutExtra("Remark2", partner.Remark2);

                    this.StartActivity(intent);
                }
            }
        }

        /// <summary>
        /// Chooses the provider from connectivity: Wi-Fi gives the network provider, otherwise
        /// mobile data gives GPS, and with neither no last-known fix is read.
        /// </summary>
        private void SetCurrentLocation()
        {
            string locationProvider = string.Empty;

            ConnectivityManager connectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
            NetworkInfo networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi);

            if (networkInfo != null && networkInfo.IsConnected)
            {
                locationProvider = LocationManager.NetworkProvider;
            }
            else
            {
                networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
                if (networkInfo != null && networkInfo.IsConnected)
                {
                    locationProvider = LocationManager.GpsProvider;
                }
            }

            var locationManager = (LocationManager)GetSystemService(Context.LocationService);
            if (!string.IsNullOrEmpty(locationProvider))
            {
                // Can return null when the provider has no last fix, which leads to the cache
                // fallback below.
                CurrentLocation = locationManager.GetLastKnownLocation(locationProvider);
            }

            if (CurrentLocation == null)
            {
                // Falls back to the location stored by an earlier run. If none is stored,
                // CurrentLocation is an empty location at 0, 0.
                CurrentLocation = new Location(string.Empty);
                var cachedLocation = MwcDatabase.GetCachedLocation();
                if (cachedLocation != null)
                {
                    CurrentLocation.Latitude = cachedLocation.Lat;
                    CurrentLocation.Longitude = cachedLocation.Lon;
                }
            }
            else
            {
                // A fresh fix becomes the single cached row with Id "1"; any existing row is
                // deleted first. The fallback above reads this row on a later call when no fix is
                // available.
                CustomLocation location = new CustomLocation();

                location.Id = "1";
                location.Lat = CurrentLocation.Latitude;
                location.Lon = CurrentLocation.Longitude;

                //Cached location
                if (NorriDor.Database.DataManager.GetCachedLocation() != null)
                {
                    MwcDatabase.DeleteLocation("1");
                }

                MwcDatabase.SaveItem<CustomLocation>(location);
            }
        }
    }
}
