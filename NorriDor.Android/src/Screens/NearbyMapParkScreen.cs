/*
 * Maps nearby partners of a single category and opens partner details from a tapped info window.
 * Each create and fragment resume checks for Play services and, when they are missing, shows a
 * blocking alert whose only button opens the store page and finishes the screen. Otherwise
 * InitMapFragment ensures a map fragment tagged "map" sits in the frame, and SetupMapIfNeeded
 * fixes CurrentLocation, starts the background partner lookup and moves the camera. The lookup
 * thread passes its result to AddMarkersToMap on the UI thread, which owns the markers, the
 * empty-result text, the error alert and dismissing the progress dialog. LastActivity and
 * IsInBackground, written in OnPause and OnResume, enforce a 60-second return-to-login rule for
 * accounts that do not stay logged in.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using NorriDor.Business;
using NorriDor.Business.BL;
using NorriDor.Business.NearbyService;
using NorriDor.Database;
using FragmentManager = Android.Support.V4.App.FragmentManager;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace NorriDor.Android.Screens
{
    [Activity(Theme = "@style/Theme.Splash", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NearbyMapParkScreen : FragmentActivity, GoogleMap.IOnInfoWindowClickListener
    {
        /// <summary>
        /// The single category id placed in the category array of each partner lookup here.
        /// </summary>
        private const int PartnerCategoryId = 2;

        /// <summary>
        /// Drawable given to every marker this screen draws.
        /// </summary>
        private const int partnericon = Resource.Drawable.parkingicon;

        /// <summary>
        /// Written by SetCurrentLocation and read later by the lookup thread; never null once
        /// SetCurrentLocation has run.
        /// </summary>
        public Location CurrentLocation = null;

        /// <summary>
        /// Created fresh in OnResumeFragments; AddMarkersToMap closes it when results arrive, or
        /// SetupMapIfNeeded does when there is no map.
        /// </summary>
        public ProgressDialog progress;

        /// <summary>
        /// Cached after the fragment first returns a map; while null, each SetupMapIfNeeded call
        /// asks the fragment again.
        /// </summary>
        private GoogleMap _map;
        private SupportMapFragment _mapFragment;
        /// <summary>
        /// Holds the response behind the markers on screen, used to turn a tapped marker back into
        /// a partner.
        /// </summary>
        private NearByResponse nearbyresponse;

        private FragmentManager fragmentManager;
        private FrameLayout frame;
        private TextView error;

        /// <summary>
        /// Becomes true in OnPause and false in OnResume; it tells OnResume that a pause really
        /// happened.
        /// </summary>
        public bool IsInBackground = false;
        /// <summary>
        /// Last pause or resume time; DateTime.MinValue until the first of them.
        /// </summary>
        public DateTime LastActivity;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Set our view from the layout resource
            SetContentView(Resource.Layout.NearbyMapParkScreen);

            // Get the UI elements
            this.error = this.FindViewById<TextView>(Resource.Id.error);

            // Assigned on every create, including one from saved state, because InitMapFragment
            // and OnPause both use the frame.
            this.frame = this.FindViewById<FrameLayout>(Resource.Id.mapFrame);
            this.fragmentManager = SupportFragmentManager;

            // Only with Play services reporting success is the map set up; otherwise the alert
            // below is all the screen offers.
            if (IsGoogleMapsInstalled())
            {
                InitMapFragment();
                SetupMapIfNeeded();
            }
            else
            {
                // Uses NearbyListScreen.context instead of this activity and cannot be cancelled,
                // leaving install as the only choice.
                AlertDialog.Builder alert = new AlertDialog.Builder(NearbyListScreen.context);
                alert.SetMessage("Om gebruik te maken van de kaartweergave dient u Google Play Service te installeren.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("Installeren", InstallPlayServicesClicked);
                Dialog dialog = alert.Create();

                dialog.Show();
            }
        }

        /// <summary>
        /// ConnectionResult.Success is the only status that returns true; every other status
        /// returns false.
        /// </summary>
        public bool IsGoogleMapsInstalled()
        {
            var resultCode = global::Android.Gms.Common.GooglePlayServicesUtil.IsGooglePlayServicesAvailable(ApplicationContext);
            if(resultCode == global::Android.Gms.Common.ConnectionResult.Success)
                return true;

            return false;
        }

        /// <summary>
        /// Stores the pause time, then clears the map layout and re-adds the frame alone at full
        /// size with its mapFrame id.
        /// </summary>
        protected override void OnPause()
        {
            LastActivity = DateTime.Now;
            IsInBackground = true;
            base.OnPause();
            
			if(IsGoogleMapsInstalled())
            {
			// Guarded by the Play services check because without it nothing was ever placed in the
			// frame.
			this.FindViewById<LinearLayout>(Resource.Id.maplayout).RemoveAllViews();
			this.frame.Id = Resource.Id.mapFrame;
			this.frame.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			this.FindViewById<LinearLayout>(Resource.Id.maplayout).AddView(this.frame);
            }
        }

        /// <summary>
        /// Forces LoginScreen when an account without StayLoggedIn resumes more than 60 seconds
        /// after its last pause. Example: resuming 2 minutes after the pause passes the check and
        /// opens login; resuming after 45 seconds does not.
        /// </summary>
        protected override void OnResume()
        {
            AccountInformation account = DataManager.GetAccount();
            if(account != null)
            {
                if(!account.StayLoggedIn)
                {
                    // Without the IsInBackground test the first resume would always open login,
                    // because LastActivity is still DateTime.MinValue.
                    if(LastActivity < DateTime.Now.AddSeconds(-60) && IsInBackground)
                    {
                        this.StartActivity(typeof(LoginScreen));
                    }
                }
            }

            // Cleared after the check so only a real pause can arm it again.
            IsInBackground = false;
            LastActivity = DateTime.Now;
            base.OnResume();
        }

        /// <summary>
        /// Every return to the screen re-runs location, lookup and camera setup with a new progress
        /// dialog.
        /// </summary>
        protected override void OnResumeFragments()
        {
            if(IsGoogleMapsInstalled())
            {
            // A dialog from a lookup that has not finished yet is closed before the new one.
            if (progress != null)
            {
                progress.Dismiss();
            }
            // Shown before setup because GetPartners is asynchronous and AddMarkersToMap dismisses it.
            progress = ProgressDialog.Show(NearbyListScreen.context, string.Empty, Resources.GetText(Resource.String.loading1), true);

            base.OnResumeFragments();
            InitMapFragment();
            SetupMapIfNeeded();

            // Lifts the map layout, then the frame within it, above their sibling views.
            this.FindViewById<LinearLayout>(Resource.Id.maplayout).BringToFront();
            this.FindViewById<LinearLayout>(Resource.Id.maplayout).BringChildToFront(frame);
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(NearbyListScreen.context);
                alert.SetMessage("Om gebruik te maken van de kaartweergave dient u Google Play Service te installeren.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("Installeren", InstallPlayServicesClicked);
                Dialog dialog = alert.Create();

                dialog.Show();
            }
        }
        
        /// <summary>
        /// Opens the Play services store page and finishes the activity, leaving no map-less screen
        /// behind.
        /// </summary>
        private void InstallPlayServicesClicked(object sender, DialogClickEventArgs args)
        {
            Intent intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=com.google.android.gms"));
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Starts a new thread for the lookup and posts only the result handling back to the UI
        /// thread, since AddMarkersToMap changes views and the map.
        /// </summary>
        private void GetPartners()
        {
            new Thread(new ThreadStart(delegate
            {
                // Uses stored fuel categories when they exist; otherwise takes them from the
                // balance returned by BalanceManager, passing the string through unchanged.
                FuelCat fuelcatResult = DataManager.GetFuelCats();
                string fuelcats = string.Empty;
                if (fuelcatResult != null)
                {
                    fuelcats = fuelcatResult.FuelCats;
                }
                else
                {
                    NorriDor.Business.BalanceService.BalanceResponse balance = NorriDor.Business.Managers.BalanceManager.GetBalanceWithoutSaldo();
                    fuelcats = balance.FuelCats;
                }

                // The device position is the default; a valid search location replaces it,
                // matching how SetupMapIfNeeded centres the camera.
                decimal lat = Convert.ToDecimal(CurrentLocation.Latitude);
                decimal lon = Convert.ToDecimal(CurrentLocation.Longitude);

                NorriDor.Business.Managers.SearchLocation location = NorriDor.Business.Managers.SearchLocationManager.Instance.currentSearchLocation;
                if (location != null && location.isValidLocation())
                {
                    lat = Convert.ToDecimal(location.latitude);
                    lon = Convert.ToDecimal(location.longitude);
                }

                // Result goes to a local that hides the field; AddMarkersToMap decides whether the
                // field is replaced.
                var nearbyresponse = NorriDor.Business.Managers.NearbyManager.GetPartners(lat, lon, 100, 50, 0, new[] { PartnerCategoryId }, fuelcats);
                RunOnUiThread(() => AddMarkersToMap(nearbyresponse));
            })).Start();
        }

        /// <summary>
        /// Three outcomes: with an error message an alert appears and the map stays unchanged; with
        /// no partners the map is hidden and the empty text shown; with partners the previous
        /// markers are cleared and one marker per partner is added.
        /// </summary>
        private void AddMarkersToMap(NearByResponse nearbyresponse)
        {
            if (string.IsNullOrEmpty(nearbyresponse.ErrorMessage))
            {
                if (nearbyresponse.PartnerResult.Partners.Length > 0)
                {
                    this.error.Visibility = ViewStates.Gone;
                    this.FindViewById<LinearLayout>(Resource.Id.maplayout).Visibility = ViewStates.Visible;

                    // Markers from the previous lookup are removed first, since each resume adds a
                    // new set.
                    _map.Clear();
                    // Stored with the markers drawn from it, so OnInfoWindowClick finds the partner
                    // behind a marker even after a later lookup failed or found nothing.
                    this.nearbyresponse = nearbyresponse;
                    // add all the markers to the map.
                    foreach (var l in nearbyresponse.PartnerResult.Partners)
                    {
                        BitmapDescriptor image = BitmapDescriptorFactory.FromResource(partnericon);

                        // Coordinates are parsed with invariant culture, so "52.37" parses the same
                        // under any device locale, and a leading minus sign is allowed.
                        double latitude = double.Parse(l.Address.Latitude, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo);
                        double longitude = double.Parse(l.Address.Longitude, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo);

                        // FullName is used as both title and snippet; OnInfoWindowClick relies on
                        // the title to find the partner.
                        var marker = new MarkerOptions()
                                        .SetPosition(new LatLng(latitude, longitude))
                                        .InvokeIcon(image)
                                        .SetSnippet(l.FullName)
                                        .SetTitle(l.FullName);

                        _map.AddMarker(marker);
                    }
                }
                else
                {
                    this.error.Visibility = ViewStates.Visible;
                    // Invisible keeps the map layout's space reserved while the error text is
                    // visible.
                    this.FindViewById<LinearLayout>(Resource.Id.maplayout).Visibility = ViewStates.Invisible;

                    this.error.Text = Resources.GetText(Resource.String.nomachinepartners);
                }
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(NearbyListScreen.context);
                alert.SetMessage(nearbyresponse.ErrorMessage);
                alert.SetCancelable(true);
                alert.SetNegativeButton("OK", DialogClicked);
                Dialog dialog = alert.Create();

                dialog.Show();
            }

            // The progress dialog from OnResumeFragments is dismissed on every path.
            progress.Dismiss();
        }

        /// <summary>
        /// OK button handler of the error alert; empty, so the button just closes the dialog.
        /// </summary>
        public void DialogClicked(object sender, DialogClickEventArgs args)
        {
            
        }

        #region Methods

        /// <summary>
        /// Looks up the map fragment by its "map" tag; only when it is absent is a new one created
        /// with zoom buttons off and the compass on, and committed into the frame under that tag.
        /// </summary>
        void InitMapFragment()
        {
            _mapFragment = fragmentManager.FindFragmentByTag("map") as SupportMapFragment;
            if (_mapFragment == null)
            {
                var mapOptions = new GoogleMapOptions()
                    .InvokeZoomControlsEnabled(false)
                    .InvokeCompassEnabled(true);

                FragmentTransaction fragTx = fragmentManager.BeginTransaction();
                if (_mapFragment == null)
                {
                    _mapFragment = SupportMapFragment.NewInstance(mapOptions);
                }
                fragTx.Replace(frame.Id, _mapFragment, "map");
                fragTx.Show(_mapFragment);

                fragTx.Commit();
            }
        }

        /// <summary>
        /// SetCurrentLocation runs first because GetPartners and the camera both depend on
        /// CurrentLocation.
        /// </summary>
        void SetupMapIfNeeded()
        {
            SetCurrentLocation();

            // Once a map is obtained it is reused for the rest of the activity's life.
            if (_map == null)
            {
                _map = _mapFragment.Map;
            }
            if (_map != null)
            {
                GetPartners();
                
                double lat = CurrentLocation.Latitude;
                double lon = CurrentLocation.Longitude;

                var location = NorriDor.Business.Managers.SearchLocationManager.Instance.currentSearchLocation;
                if(location != null && location.isValidLocation())
                {
                    lat = location.latitude;
                    lon = location.longitude;
                }

                // Each call re-sets the adapter and listener, replacing the previous ones.
                _map.MyLocationEnabled = true;
                _map.SetInfoWindowAdapter(new CustomInfoWindowAdapter(this));
                _map.SetOnInfoWindowClickListener(this);

                // Zoom level 12 on the search location if valid, otherwise on CurrentLocation.
                _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(lat, lon), 12));
            }
            else if (progress != null)
            {
                // Without a map no lookup starts, so nothing else would close the dialog.
                progress.Dismiss();
            }
        }

        /// <summary>
        /// Fills a PartnerDetailsScreen intent from the matched partner: name, street with house
        /// number, postcode with city, the two coordinate strings and two remarks.
        /// </summary>
        public void OnInfoWindowClick(Marker marker)
        {
            if (marker != null)
            {
                var intent = new Intent(this, typeof(PartnerDetailsScreen));
                Partner partner = null;
                // The tapped marker is matched by title, which is FullName. With duplicate names,
                // the last match wins. With no match, partner stays null and nothing opens.
                foreach (var p in nearbyresponse.PartnerResult.Partners)
                    if (p.FullName == marker.Title)
                        partner = p;
                if (partner != null)
                {
                    intent.PutExtra("Name", partner.FullName);
                    intent.PutExtra("Street", partner.Address.Address1 + " " + partner.Address.HouseNumber);
                    // Example: ZipCode "1234 AB" and City "Utrecht" give "1234 AB Utrecht".
                    intent.PutExtra("ZipcodeCity", partner.Address.ZipCode + " " + partner.Address.City);
                    // Passed on as the original coordinate strings rather than the parsed values
                    // used for markers.
                    intent.PutExtra("Latitude", partner.Address.Latitude);
                    intent.PutExtra("Longitude", partner.Address.Longitude);
                    intent.PutExtra("Remark1", partner.Remark1);
                    intent.PutExtra("Remark2", partner.Remark2);
                    this.StartActivity(intent);
                }
            }
        }

        /// <summary>
        /// Connected Wi-Fi selects the network provider, else connected mobile data selects GPS,
        /// else no provider is queried. A found fix is cached under Id "1"; with no fix, the cached
        /// coordinates are loaded into a new Location.
        /// </summary>
        void SetCurrentLocation()
        {

            string locationprovider = string.Empty;

            ConnectivityManager connectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
            NetworkInfo networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi);
            if (networkInfo != null && networkInfo.IsConnected)
            {
                locationprovider = LocationManager.NetworkProvider;
            }
            else
            {
                networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
                if (networkInfo != null && networkInfo.IsConnected)
                {
                    locationprovider = LocationManager.GpsProvider;
                }
            }

            var locationManager = (LocationManager)GetSystemService(Context.LocationService);

            // Without a provider CurrentLocation keeps its earlier value, which is null on the
            // first call.
            if (!string.IsNullOrEmpty(locationprovider))
            {
                // Null when the provider has no last known fix, handled by the branch below.
                CurrentLocation = locationManager.GetLastKnownLocation(locationprovider);
            }

            if (CurrentLocation == null)
            {
                // If no cached location exists, this object keeps zero latitude and zero
                // longitude.
                CurrentLocation = new Location(string.Empty);
                NorriDor.Business.BL.CustomLocation customLocation = NorriDor.DL.MwcDatabase.GetCachedLocation();
                if (customLocation != null)
                {
                    CurrentLocation.Latitude = customLocation.Lat;
                    CurrentLocation.Longitude = customLocation.Lon;
                }
            }
            else
            {
                NorriDor.Business.BL.CustomLocation customLocation = new NorriDor.Business.BL.CustomLocation();
                customLocation.Id = "1";
                customLocation.Lat = CurrentLocation.Latitude;
                customLocation.Lon = CurrentLocation.Longitude;

                // The old cached entry with Id "1" is deleted before the new one is saved under
                // that Id.
                if (DataManager.GetCachedLocation() != null)
                {
                    NorriDor.DL.MwcDatabase.DeleteLocation("1");
                }

                NorriDor.DL.MwcDatabase.SaveItem(customLocation);
            }
        }

        #endregion
    }
}
