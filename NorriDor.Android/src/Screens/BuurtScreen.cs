/*
 * Shows nearby partners in two tabs, each hosting its own activity: a list and a map. It loads
 * partners for the category named in the SubTab cookie, around the device or search location. The
 * location button runs InitializeLocationManager, which takes the last known fix. Depending on the
 * MainTab cookie, it then either starts GetPartners for the list or prepares the map through
 * InitMapFragment and SetupMapIfNeeded. Both paths call NearbyManager on a worker thread and
 * return to the UI thread: ShowPartners fills the list, and AddMarkersToMap places markers and
 * keeps the response for OnInfoWindowClick.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using NorriDor.Android.Screens;
using NorriDor.Database;
using NorriDor.Business.Core;
using NorriDor.Android.Adapters;
using System.Threading;
using NorriDor.Business.BL;

using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using System.Globalization;
using Android.Graphics.Drawables;
using NorriDor.Business.Managers;
using Android.Net;
using Android.Locations;
using NorriDor.Business.NearbyService;
using NorriDor.Business.BalanceService;
using Android.Support.V4.App;

namespace NorriDor.Android.Screens
{
    [Activity(Label = "My Activity", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class BuurtScreen : TabActivity, GoogleMap.IOnInfoWindowClickListener
    {
        /// <summary>
        /// One loading dialog shared by the list and map paths: each started load shows it, and
        /// ShowPartners or AddMarkersToMap dismisses it.
        /// </summary>
        private ProgressDialog progress;

        string _locationProvider;
        public Location CurrentLocation;
        LocationManager _locationManager;

        private GoogleMap _map;
        private SupportMapFragment _mapFragment;
        /// <summary>
        /// The last map result that produced markers, kept so that OnInfoWindowClick can match a
        /// marker title back to its partner.
        /// </summary>
        private NearByResponse nearbyresponse;

        // For Android Google Maps v2 API
        private global::Android.Support.V4.App.FragmentManager fragmentManager;
        private FrameLayout frame;

        /// <summary>
        /// Runs each time the activity becomes visible, so after returning from
        /// SearchLocationScreen the button shows the chosen place's name; with no valid search
        /// location it shows the unknown-location text.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            string caption = Resources.GetText(Resource.String.Unknownlocation);

            var searchLocation = SearchLocationManager.Instance.currentSearchLocation;

            if (searchLocation != null && searchLocation.isValidLocation())
            { 
                caption = searchLocation.Name();
            }

            var searchLocationButton = FindViewById<Button>(Resource.Id.buttonsearchlocation);
            searchLocationButton.SetText(caption, TextView.BufferType.Normal);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView (Resource.Layout.BuurtScreen);

            // The location button re-reads the fix and reloads whichever tab and category the
            // cookies name.
            var btnMyLocation = Window.DecorView.FindViewById(Resource.Id.btnMyLocation);
            btnMyLocation.Click += (object sender, EventArgs args) =>
            {
                InitializeLocationManager();
            };

            var btnZoek = Window.DecorView.FindViewById(Resource.Id.buttonsearchlocation);
            btnZoek.Click += (object sender, EventArgs args) =>
            {
               var intent = new Intent(this, typeof(SearchLocationScreen));
                this.StartActivity(intent);
            };

            //Nearby
            Intent intent1 = new Intent(this, typeof(NearbyListScreen));
            intent1.AddFlags(ActivityFlags.NewTask);

            View view1 = LayoutInflater.From(TabHost.Context).Inflate(Resource.Layout.tab_indicator, null);
            TextView textview1 = (TextView)view1.FindViewById(Resource.Id.tabsText);
            textview1.Text = Resources.GetText(Resource.String.Surroundings);
            TabHost.TabSpec tabspec1 = TabHost.NewTabSpec(Resources.GetText(Resource.String.Surroundings));
            tabspec1.SetIndicator(view1);
            tabspec1.SetContent(intent1);
            TabHost.AddTab(tabspec1);

            //Map view
            Intent intent2 = new Intent(this, typeof(NearbyMapScreen));
            intent2.AddFlags(ActivityFlags.NewTask);

            View view2 = LayoutInflater.From(TabHost.Context).Inflate(Resource.Layout.tab_indicator, null);
            TextView textview2 = (TextView)view2.FindViewById(Resource.Id.tabsText);
            textview2.Text = Resources.GetText(Resource.String.Map);
            TabHost.TabSpec tabspec2 = TabHost.NewTabSpec(Resources.GetText(Resource.String.Map));
            tabspec2.SetIndicator(view2);
            tabspec2.SetContent(intent2);
            TabHost.AddTab(tabspec2);

           

            TabHost.CurrentTab = 0;

            // Applies the bold font asset to the label inside each inflated tab indicator.
            Typeface font = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaNeueLTPro-Bd.otf");

            for (int i = 0; i < TabHost.TabWidget.ChildCount; i++)
            {
                TextView tv = (TextView)TabHost.TabWidget.GetChildAt(i).FindViewById(Resource.Id.tabsText);
                tv.SetTypeface(font, TypefaceStyle.Normal);
            }

            // Records the selected main tab as "0"; InitializeLocationManager reads this cookie to
            // choose between the list load and the map load.
            CookieManager.SetCookie("MainTab", TabHost.CurrentTab.ToString());

            TabHost.TabWidget.SetCurrentTab(0);

            // Starting colours: the list tab is white and the map tab beige, with both labels in
            // the regular text colour.
            var colorwhite = global::Android.Graphics.Color.ParseColor("#ffffff");
            var colorregular = this.Resources.GetColor(Resource.Color.regular_text);
            var beigeColor = this.Resources.GetColor(Resource.Color.beige);

            var listTab = this.TabHost.TabWidget.GetChildAt(0);
            listTab.SetBackgroundColor(colorwhite);
            TextView listTabText = (TextView)listTab.FindViewById(Resource.Id.tabsText);
            listTabText.SetTextColor(colorregular);

            var mapTab = this.TabHost.TabWidget.GetChildAt(1);
            mapTab.SetBackgroundColor(beigeColor);
            TextView mapTabText = (TextView)mapTab.FindViewById(Resource.Id.tabsText);
            mapTabText.SetTextColor(colorregular);

            TabHost.TabChanged += delegate
            {
                if (TabHost.CurrentTab == 0)
                {
                    var firstTab = this.TabHost.TabWidget.GetChildAt(0);
                    TextView firstTabText = (TextView)firstTab.FindViewById(Resource.Id.tabsText);

                    var secondTab = this.TabHost.TabWidget.GetChildAt(1);
                    TextView secondTabText = (TextView)secondTab.FindViewById(Resource.Id.tabsText);
                }
                else
                {
                    var firstTab = this.TabHost.TabWidget.GetChildAt(0);
                    TextView firstTabText = (TextView)firstTab.FindViewById(Resource.Id.tabsText);

                    var secondTab = this.TabHost.TabWidget.GetChildAt(1);
                    TextView secondTabText = (TextView)secondTab.FindViewById(Resource.Id.tabsText);
                }
            };
        }

        /// <summary>
        /// Does nothing without a device fix, not even showing the dialog, and this holds even when
        /// a valid search location exists. Otherwise it shows the loading dialog in the list tab's
        /// context and fetches partners on a new thread. The response goes to ShowPartners on the
        /// UI thread.
        /// </summary>
        public void GetPartners(int PartnerCategoryId)
        {
            if (CurrentLocation != null)
            {
                // A dialog from a load that has not finished yet is closed before the new one.
                if (progress != null)
                {
                    progress.Dismiss();
                }
                progress = ProgressDialog.Show(NearbyListScreen.context, string.Empty, Resources.GetText(Resource.String.Loading), true);

                new Thread(new ThreadStart(delegate
                {
                    // Nightshops and truckershops load 10 partners per page; every other category
                    // loads 50.
                    int itemsPerPage = 50;
                    if (PartnerCategoryId == (int)PartnerCategory.Nightshop || PartnerCategoryId == (int)PartnerCategory.Truckershop)
                    {
                        itemsPerPage = 10;
                    }

                    // Fuel categories come from the local store when present; otherwise they come
                    // from BalanceManager, called on this worker thread.
                    var fuelcats = DataManager.GetFuelCats();

                    string fuelcatcolon = string.Empty;

                    if (fuelcats != null)
                    {
                        fuelcatcolon = fuelcats.FuelCats;
                    }
                    else
                    {
                        BalanceResponse balance = BalanceManager.GetBalanceWithoutSaldo();

                        fuelcatcolon = balance.FuelCats;
                    }

                    decimal lat = Convert.ToDecimal(CurrentLocation.Latitude);
                    decimal lon = Convert.ToDecimal(CurrentLocation.Longitude);

                    // A valid search location overrides the device coordinates. For example, with
                    // the device at 51.9, 4.5 and a chosen place at 52.4, 4.9, the request uses
                    // 52.4, 4.9.
                    var searchLocation = SearchLocationManager.Instance.currentSearchLocation;

                    if (searchLocation != null && searchLocation.isValidLocation())
                    {
                        lat = Convert.ToDecimal(searchLocation.latitude);
                        lon = Convert.ToDecimal(searchLocation.longitude);
                    }

                    // This local variable shadows the nearbyresponse field, so a list load leaves
                    // the map's stored response unchanged.
                    var nearbyresponse = NearbyManager.GetPartners(lat, lon, 100, itemsPerPage, 0, new int[] { PartnerCategoryId }, fuelcatcolon);

                    RunOnUiThread(() =>
                    {
                        ShowPartners(nearbyresponse);
                    });
                })).Start();
            }
        }

        /// <summary>
        /// An empty ErrorMessage counts as success. A result with no partners leaves the current
        /// adapter, and so the previous list, in place. The ListView is searched for from the
        /// window's focused view, so nothing is bound when that view does not contain nearbyList.
        /// </summary>
        protected void ShowPartners(NearByResponse nearbyresponse)
        {
            if (string.IsNullOrEmpty(nearbyresponse.ErrorMessage))
            {

                if (nearbyresponse.PartnerResult.Partners.Length > 0)
                {
                    NearbyListAdapter adapter = new NearbyListAdapter(this, nearbyresponse.PartnerResult.Partners);
                    ListView lst = Window.CurrentFocus.FindViewById<ListView>(Resource.Id.nearbyList);
                    if (lst != null)
                    {
                        lst.Adapter = adapter;
                        lst.InvalidateViews();
                    }
                }
            }
            else
            {
                // Something went wrong
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage(nearbyresponse.ErrorMessage);
                builder.SetCancelable(true);
                builder.SetNegativeButton("OK", DialogClicked);
                AlertDialog alert = builder.Create();
                alert.Show();
            }

            // Reached on both success and error, so the dialog from GetPartners is always dismissed.
            progress.Dismiss();
        }

        #region Locatie functies

        /// <summary>
        /// Unlike the base screen's version, this one has no try/catch and no fallback to the
        /// cached location, and it loads only when a provider was chosen. The provider is Network
        /// on Wi-Fi, GPS on mobile data only, and otherwise the previous value. The MainTab cookie
        /// then picks the list path ("0") or the map path ("1"); any other value loads nothing.
        /// </summary>
        public void InitializeLocationManager()
        {

            var connectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
            //Wifi
            NetworkInfo networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi);
            if (networkInfo != null && networkInfo.IsConnected)
            {
                _locationProvider = LocationManager.NetworkProvider;
            }
            else
            {
                //GPS
                networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
                if (networkInfo != null && networkInfo.IsConnected)
                {
                    _locationProvider = LocationManager.GpsProvider;
                }
            }

            _locationManager = (LocationManager)GetSystemService(global::Android.Content.Context.LocationService);

            if (!string.IsNullOrEmpty(_locationProvider))
            {
                // GetLastKnownLocation can return null; GetPartners and SetupMapIfNeeded then both
                // return without loading.
                CurrentLocation = _locationManager.GetLastKnownLocation(_locationProvider);

                if (CookieManager.GetCookieValue("MainTab") == "0")
                {
                    // Fuel stations are also chosen when SubTab contains the literal "Faire".
                    // These checks form an else-if chain, so the first match wins.
                    if (CookieManager.GetCookieValue("SubTab").Contains("Faire") || CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Fuelstations))
                    {
                        GetPartners((int)PartnerCategory.Fuelstation);
                    }
                    else if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Gasstations))
                    {
                        GetPartners((int)PartnerCategory.Gasstation);
                    }
                    else if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Nightshops))
                    {
                        GetPartners((int)PartnerCategory.Nightshop);
                    }
                    else if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Truckparkings))
                    {
                        GetPartners((int)PartnerCategory.Parking);
                    }
                    else if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Truckshops))
                    {
                        GetPartners((int)PartnerCategory.Truckershop);
                    }
                }
                else if (CookieManager.GetCookieValue("MainTab") == "1")
                {
                    // Force the map in again
                    InitMapFragment();

                    // Each category has its own if rather than an else-if; when the resource texts
                    // differ, at most one of them matches.
                    if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Fuelstations))
                    {
                        SetupMapIfNeeded((int)PartnerCategory.Fuelstation);
                    }
                    if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Gasstations))
                    {
                        SetupMapIfNeeded((int)PartnerCategory.Gasstation);
                    }
                    if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Nightshops))
                    {
                        SetupMapIfNeeded((int)PartnerCategory.Nightshop);
                    }
                    if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Truckparkings))
                    {
                        SetupMapIfNeeded((int)PartnerCategory.Parking);
                    }
                    if (CookieManager.GetCookieValue("SubTab") == Resources.GetText(Resource.String.Truckshops))
                    {
                        SetupMapIfNeeded((int)PartnerCategory.Truckershop);
                    }
                }
            }

        }

        #endregion

        #region Map functies

        /// <summary>
        /// Returns true only for ConnectionResult.Success; every other Play Services status,
        /// including missing or out-of-date services, gives false.
        /// </summary>
        public bool IsGoogleMapsInstalled()
        {
              int availability=global::Android.Gms.Common.GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this.ApplicationContext);
              if (availability == global::Android.Gms.Common.ConnectionResult.Success)
              {
                  return true;
              }
              else{
                  return false;
              }
        }  

        /// <summary>
        /// Picks the marker icon and page size for the category: 10 for nightshops and
        /// truckershops, 50 otherwise, and an unlisted category keeps icon 0 and 50. It then
        /// fetches on a new thread and adds markers on the UI thread. It does not show the loading
        /// dialog itself; SetupMapIfNeeded does that, and AddMarkersToMap dismisses it.
        /// </summary>
        private void GetMapPartners(int PartnerCategoryId)
        {
            int partnericon = 0;
            int itemsPerPage = 50;

            if (PartnerCategoryId == (int)PartnerCategory.Fuelstation)
            {
                partnericon = Resource.Drawable.tankstationicon;
            }
            else if (PartnerCategoryId == (int)PartnerCategory.Gasstation)
            {
                partnericon = Resource.Drawable.gasstationicon;
            }
            else if (PartnerCategoryId == (int)PartnerCategory.Nightshop)
            {
                partnericon = Resource.Drawable.nightshopicon;
                itemsPerPage = 10;
            }
            else if (PartnerCategoryId == (int)PartnerCategory.Parking)
            {
                //Parking
                partnericon = Resource.Drawable.parkingicon;
            }
            else if (PartnerCategoryId == (int)PartnerCategory.Truckershop)
            {
                partnericon = Resource.Drawable.truckershopicon;
                itemsPerPage = 10;
            }

            new Thread(new ThreadStart(delegate
            {
                var fuelcats = DataManager.GetFuelCats();

                string fuelcatcolon = string.Empty;

                if (fuelcats != null)
                {
                    fuelcatcolon = fuelcats.FuelCats;
                }
                else
                {
                    BalanceResponse balance = BalanceManager.GetBalanceWithoutSaldo();

                    fuelcatcolon = balance.FuelCats;
                }

                // CurrentLocation is read on the worker thread without a null check; SetupMapIfNeeded
                // starts this only with a location.
                decimal lat = Convert.ToDecimal(CurrentLocation.Latitude);
                decimal lon = Convert.ToDecimal(CurrentLocation.Longitude);

                // The same override as the list path: a valid search location replaces the device
                // coordinates in the request.
                var searchLocation = SearchLocationManager.Instance.currentSearchLocation;

                if (searchLocation != null && searchLocation.isValidLocation())
                {
                    lat = Convert.ToDecimal(searchLocation.latitude);
                    lon = Convert.ToDecimal(searchLocation.longitude);
                }

                var nearbyresponse = NearbyManager.GetPartners(lat, lon, 100, itemsPerPage, 0, new int[] { PartnerCategoryId }, fuelcatcolon);

                RunOnUiThread(() =>
                {
                    AddMarkersToMap(nearbyresponse, partnericon);
                });
            })).Start();
        }

        /// <summary>
        /// On success the map is cleared first, so switching category removes the old markers, and
        /// every partner gets a marker. On error the old markers and the stored response stay, and
        /// the message is shown in the list tab's context. Either way the dialog is dismissed.
        /// </summary>
        private void AddMarkersToMap(NearByResponse nearbyresponse, int partnericon)
        {
            if (string.IsNullOrEmpty(nearbyresponse.ErrorMessage))
            {
                _map.Clear();
                // Stored with the markers, so OnInfoWindowClick can find the partner behind a marker.
                this.nearbyresponse = nearbyresponse;

                foreach (var partner in nearbyresponse.PartnerResult.Partners)
                {
                    BitmapDescriptor icon = BitmapDescriptorFactory.FromResource(partnericon);
                    // Coordinates are parsed with the invariant culture, which accepts "52.37" and a
                    // minus sign.
                    Double latitude = Double.Parse(partner.Address.Latitude, NumberStyles.Float, NumberFormatInfo.InvariantInfo);
                    Double longitude = Double.Parse(partner.Address.Longitude, NumberStyles.Float, NumberFormatInfo.InvariantInfo);

                    // Title and snippet both hold FullName; OnInfoWindowClick relies on the title
                    // to find the partner again.
                    MarkerOptions marker = new MarkerOptions()
                   .SetPosition(new LatLng(latitude, longitude))
                   .InvokeIcon(icon)
                   .SetSnippet(partner.FullName)
                   .SetTitle(partner.FullName);

                    _map.AddMarker(marker);
                }
            }
            else
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(NearbyListScreen.context);
                builder.SetMessage(nearbyresponse.ErrorMessage);
                builder.SetCancelable(true);
                builder.SetNegativeButton("OK", DialogClicked);
                AlertDialog alert = builder.Create();
                alert.Show();
            }

            progress.Dismiss();
        }

        public void DialogClicked(object sender, DialogClickEventArgs args)
        { }

        /// <summary>
        /// Finds or creates the map fragment inside the selected tab. CurrentActivity, the selected
        /// child activity, is cast to TabActivity, and its own selected child to FragmentActivity;
        /// a different activity type throws InvalidCastException. A fragment already tagged "map"
        /// is reused. Otherwise a new one, with zoom controls off and the compass on, replaces the
        /// contents of mapFragmentFrame.
        /// </summary>
        private void InitMapFragment()
        {
            frame = Window.CurrentFocus.FindViewById<FrameLayout>(Resource.Id.mapFragmentFrame);

            var tabedActivity = (TabActivity)CurrentActivity;
            var activity = (FragmentActivity)tabedActivity.CurrentActivity;
            fragmentManager = activity.SupportFragmentManager;
            _mapFragment = fragmentManager.FindFragmentByTag("map") as SupportMapFragment;

            if (_mapFragment == null)
            {
                var options = new GoogleMapOptions()
                .InvokeZoomControlsEnabled(false)
                .InvokeCompassEnabled(true);

                global::Android.Support.V4.App.FragmentTransaction fragTransaction = fragmentManager.BeginTransaction();

                if (_mapFragment == null)
                {
                    _mapFragment = SupportMapFragment.NewInstance(options);
                }

                fragTransaction.Replace(frame.Id, _mapFragment, "map");
                fragTransaction.Show(_mapFragment);
                // Commit only schedules the transaction, so a newly created fragment may not yet
                // supply a map when SetupMapIfNeeded reads it straight after; _map then stays null
                // and that call loads nothing.
                fragTransaction.Commit();
            }
        }

        /// <summary>
        /// Caches the GoogleMap from the fragment the first time one is available; until then, or
        /// without a device fix, it does nothing. Otherwise it starts the category load, turns on
        /// the my-location layer and installs the info window adapter and click listener. It then
        /// zooms the camera to level 12 on the device fix, not on any search location used for the
        /// load.
        /// </summary>
        private void SetupMapIfNeeded(int CategoryId)
        {
            if (_map == null)
            {
                _map = _mapFragment.Map;
            }

            if (_map != null && CurrentLocation != null)
            {
                // Shown only when a load starts, which dismisses it when it ends.
                progress = ProgressDialog.Show(NearbyListScreen.context, string.Empty, Resources.GetText(Resource.String.Loading), true);
                GetMapPartners(CategoryId);

                var tabedActivity = (TabActivity)CurrentActivity;
                var activity = (FragmentActivity)tabedActivity.CurrentActivity;
                _map.MyLocationEnabled = true;
                _map.SetInfoWindowAdapter(new CustomInfoWindowAdapter(activity));
                _map.SetOnInfoWindowClickListener(this);
                _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(CurrentLocation.Latitude, CurrentLocation.Longitude), 12.0f));
            }
        }

        /// <summary>
        /// Finds the partner whose FullName equals the marker title in the stored map response. The
        /// loop does not stop at a match, so with duplicate names the last partner wins, and with
        /// no match nothing happens. AddMarkersToMap sets that field before adding any marker, so
        /// the field is filled whenever a marker can be clicked.
        /// </summary>
        public void OnInfoWindowClick(Marker marker)
        {
            if (marker != null)
            {
                Intent intent = new Intent(this, typeof(PartnerDetailsScreen));

                Partner partner = null;
                foreach (Partner p in nearbyresponse.PartnerResult.Partners)
                {
                    if (p.FullName == marker.Title)
                    {
                        partner = p;
                    }
                }

                if (partner != null)
                {
                    // Animate to the position of the detailed pop-up
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(Convert.ToDouble(partner.Address.Latitude, CultureInfo.InvariantCulture) - 0.01, Convert.ToDouble(partner.Address.Longitude, CultureInfo.InvariantCulture) - 0.01), 12.0f));

                    // Address parts are joined with a space, so Address1 "Main" and HouseNumber
                    // "12" give "Main 12"; the coordinates go through as the strings received.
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

        #endregion
    }
}
