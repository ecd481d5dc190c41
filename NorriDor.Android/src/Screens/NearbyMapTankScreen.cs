/*
 * Shows partners of one category near the user as markers on a map held in a fragment. When Play
 * Services is available, OnCreate and OnResumeFragments find or create the map fragment and call
 * SetupMapIfNeeded. That method fixes the current location, starts GetPartners on a background
 * thread and centres the camera. GetPartners queries NearbyManager and passes the response to
 * AddMarkersToMap on the UI thread, which draws markers, shows a no-results text or shows an error
 * alert. Tapping an info window opens PartnerDetailsScreen for the partner whose name matches the
 * marker. OnPause and OnResume track time spent in the background to decide whether to send the
 * user to LoginScreen.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Support.V4.App;
using NorriDor.Business;
using NorriDor.Business.Managers;
using NorriDor.Business.BL;
using NorriDor.Database;
using NorriDor.DL;
using Android.Net;
using Android.Gms.Common;
using System.Globalization;
using Android.Runtime;

namespace NorriDor.Android.Screens
{
	[Activity(Theme = "@style/Theme.Splash", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class NearbyMapTankScreen : FragmentActivity, GoogleMap.IOnInfoWindowClickListener
	{
		/// <summary>
		/// Category id sent to NearbyManager.GetPartners; this screen asks for category 1 only.
		/// </summary>
		private const int PartnerCategoryId = 1;

		private GoogleMap _map;
		private SupportMapFragment _mapFragment;
		/// <summary>
		/// Filled by SetCurrentLocation before each lookup and not null after that call, because it
		/// falls back to a new Location.
		/// </summary>
		public Location CurrentLocation;
		/// <summary>
		/// Response whose partners are currently on the map. OnInfoWindowClick reads it, and it is
		/// only set when a lookup returned partners.
		/// </summary>
		private NorriDor.Business.NearbyService.NearByResponse nearbyresponse;

		private global::Android.Support.V4.App.FragmentManager fragmentManager;
		private FrameLayout frame;
		private const int partnericon = Resource.Drawable.nearby_icon;
		private TextView error;
		public ProgressDialog progress;
		/// <summary>
		/// IsInBackground and LastActivity are set in OnPause and read in OnResume to decide on the
		/// login redirect.
		/// </summary>
		public bool IsInBackground;
		public DateTime LastActivity;
		
    	public NearbyMapTankScreen ()
    	{
    	}
    	
    	protected override void OnCreate(Bundle bundle)
    	{
			base.OnCreate (bundle);
			
			
			SetContentView(NorriDor.Android.Resource.Layout.NearbyMapTankScreen);

			error = FindViewById<TextView> (Resource.Id.NearbyMapNoResults);

			// frame and fragmentManager are set on every create, also when the activity is
			// recreated from a bundle, because InitMapFragment and OnPause need them.
			frame = FindViewById<FrameLayout> (Resource.Id.map);
			fragmentManager = SupportFragmentManager;




	        // Without Play Services no map is set up. The alert cannot be cancelled, and its only
	        // button opens the store and finishes this activity.
	        if(IsGoogleMapsInstalled())
	        {   
	                InitMapFragment();
	                SetupMapIfNeeded();
	    	}
	    	else
	    	{
	    		// The alert uses NearbyListScreen.context as its context, not this activity.
	    		AlertDialog.Builder alert = new AlertDialog.Builder(NearbyListScreen.context);
				alert.SetMessage("Om gebruik te maken van de kaartweergave dient u Google Play Service te installeren.");
				alert.SetCancelable(false);
				alert.SetPositiveButton("Installeren", InstallPlayServicesClicked);
				var alertDialog = alert.Create();
				alertDialog.Show();
	    	}
				

		}

		/// <summary>
		/// Only ConnectionResult.Success counts as available; every other status gives false.
		/// </summary>
		public bool IsGoogleMapsInstalled()
        {
            var queryResult = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this.ApplicationContext);
			if (queryResult == ConnectionResult.Success)
			{
				return true;
			}
			else
			{
				return false;
			}
        }	

		protected override void OnPause() 
		{
			LastActivity = DateTime.Now;
			IsInBackground = true;
			base.OnPause();

			// Clears allContents and puts the frame back with the map id and fill-parent size, so
			// the container is in place when the fragments resume.
			if (IsGoogleMapsInstalled())
			{
				var allContents = FindViewById<LinearLayout>(Resource.Id.allContents);

				allContents.RemoveAllViews();

				frame.Id = Resource.Id.map;
				frame.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);

				allContents.AddView(frame);
			}		

		}	

		protected override void OnResume() 
		{

			var account = DataManager.GetAccount ();

			if(account != null && !account.StayLoggedIn)
			{
				// Redirects only after a pause of more than 60 seconds: a resume 90 seconds after
				// the pause redirects, one after 45 seconds does not. IsInBackground blocks the
				// first resume after creation, when LastActivity still has its default value.
				if(LastActivity < DateTime.Now.AddSeconds(-60) && IsInBackground)
				{
				 	StartActivity (typeof(LoginScreen));
				}
			}
			
			// Reset after the check so that the next resume compares against the next pause.
			IsInBackground = false;
			LastActivity = DateTime.Now;

				
			base.OnResume();
		}	

		protected override void OnResumeFragments()
		{	
	        if(IsGoogleMapsInstalled())
	        {  
	        	// A dialog from a lookup that has not finished yet is closed before the new one.
	        	if (progress != null)
	        	{
	        		progress.Dismiss();
	        	}
	        	// Shown on NearbyListScreen.context; AddMarkersToMap or, when there is no map,
	        	// SetupMapIfNeeded closes it.
	        	progress = ProgressDialog.Show (NearbyListScreen.context, string.Empty, Resources.GetText (NorriDor.Android.Resource.String.loading), true);

	            base.OnResumeFragments();           
				// The setup is repeated on every resume, so each resume with a map starts a new
				// partner lookup.
				InitMapFragment();
				SetupMapIfNeeded();

				var linearLayout = FindViewById<LinearLayout>(Resource.Id.allContents);
				// Brings allContents, and the map frame inside it, to the front of their parents.
				linearLayout.BringToFront();
				
				linearLayout.BringChildToFront(frame);
			
			}
	    	else
	    	{
	    		AlertDialog.Builder alert = new AlertDialog.Builder(NearbyListScreen.context);
				alert.SetMessage("Om gebruik te maken van de kaartweergave dient u Google Play Service te installeren.");
				alert.SetCancelable(false);
				alert.SetPositiveButton("Installeren", InstallPlayServicesClicked);
				var alertDialog = alert.Create();
				alertDialog.Show();
	    
	    	}

		}

		private void InstallPlayServicesClicked(object sender, global::Android.Content.DialogClickEventArgs args)
		{
				// Opens the store page for the Play Services package and then closes this screen.
				Intent i = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=com.google.android.gms"));
    		 	this.StartActivity(i);
    		 	this.Finish();
		}

		private void GetPartners()
		{

			var thread = new Thread(() =>
			{				
				// Fuel category ids come from the stored data when present, otherwise from a
				// balance call without saldo.
				var fuelcats = DataManager.GetFuelCats();
				var fuelCatIds = string.Empty;

				if(fuelcats != null)
				{
					fuelCatIds = fuelcats.FuelCats;
				}
				else
				{
					var response = BalanceManager.GetBalanceWithoutSaldo();
					fuelCatIds = response.FuelCats;
				}


				// Starts at 0,0 and is replaced by the device location when one is known. A valid
				// search location then overrides both.
				decimal lat = 0;
				decimal lon = 0;
				if (CurrentLocation != null)
				{
					lat = Convert.ToDecimal(CurrentLocation.Latitude);
					lon = Convert.ToDecimal(CurrentLocation.Longitude);
				}


				var searchlocation = SearchLocationManager.Instance.currentSearchLocation;
				if (searchlocation != null && searchlocation.isValidLocation())
				{
					lat = Convert.ToDecimal(searchlocation.latitude);
					lon = Convert.ToDecimal(searchlocation.longitude);
				}
				
				// This local shadows the field; the field is only updated inside AddMarkersToMap,
				// and only when partners were found.
				var nearbyresponse = NearbyManager.GetPartners(lat, lon, 100, 50, 0, new int[]{PartnerCategoryId}, fuelCatIds);

				RunOnUiThread (() => 
				                {
										AddMarkersToMap(nearbyresponse);

								});
				
			});
			thread.Start();		

		}

		private void AddMarkersToMap(NorriDor.Business.NearbyService.NearByResponse nearbyresponse)
		{
			// An empty ErrorMessage means success, and PartnerResult is only read in that case.
			if (string.IsNullOrEmpty(nearbyresponse.ErrorMessage)) 
			{
				if (nearbyresponse.PartnerResult.Partners.Length > 0) 
				{
					error.Visibility = ViewStates.Gone;
					FindViewById<LinearLayout> (Resource.Id.allContents).Visibility = ViewStates.Visible;
					// Old markers are cleared only when new partners arrive. An empty result keeps
					// them, but hides them behind the invisible layout.
					_map.Clear();
					// Stored with the markers drawn from it, so OnInfoWindowClick finds the partner
					// behind a marker even after a later lookup failed or found nothing.
					this.nearbyresponse = nearbyresponse;
					foreach (var partner in nearbyresponse.PartnerResult.Partners) 
					{
                        var ico=BitmapDescriptorFactory.FromResource(partnericon);
					    
						// Parses with invariant culture, so a dot is the decimal separator and a
						// minus sign (west or south) is allowed.
						double dlat=Double.Parse(partner.Address.Latitude,NumberStyles.Float,System.Globalization.NumberFormatInfo.InvariantInfo);
					    double dlon=Double.Parse(partner.Address.Longitude,NumberStyles.Float,System.Globalization.NumberFormatInfo.InvariantInfo);
					    // Title and snippet both hold FullName. OnInfoWindowClick matches partners
					    // by title, so partners sharing a FullName resolve to the last one in the
					    // list.
					    var opt=new MarkerOptions()
                            .SetPosition(new LatLng(dlat,dlon))
                            .InvokeIcon(ico)
                            .SetSnippet(partner.FullName)
                            .SetTitle(partner.FullName);
                            
					    _map.AddMarker(opt);
					}
				} 
				else 
				{
					error.Visibility = ViewStates.Visible;
					FindViewById<LinearLayout> (Resource.Id.allContents).Visibility = ViewStates.Invisible;
					var noresults = Resources.GetText (NorriDor.Android.Resource.String.geenresultaten);
					error.Text = noresults;
				}
			}
			else
			{

				// Errors appear in a cancelable alert whose OK button runs the empty DialogClicked
				// handler.
				AlertDialog.Builder alert = new AlertDialog.Builder (NearbyListScreen.context);
				alert.SetMessage (nearbyresponse.ErrorMessage);
				alert.SetCancelable (true);
				alert.SetNegativeButton ("OK", DialogClicked);
				AlertDialog alertDialog = alert.Create ();
				alertDialog.Show ();
			}

			// Dismisses the progress dialog shown in OnResumeFragments on every outcome.
			progress.Dismiss ();
		}

		/// <summary>
		/// Empty handler; the negative button closes the dialog on its own.
		/// </summary>
		public void DialogClicked(object sender, global::Android.Content.DialogClickEventArgs args) 
		{
		}


		private void InitMapFragment()
		{
			// Reuses a fragment already tagged "map", for example after recreation, so a second
			// one is not added.
			_mapFragment = fragmentManager.FindFragmentByTag("map") as SupportMapFragment;
			if (_mapFragment == null)
			{
				var mapOptions = new GoogleMapOptions().InvokeZoomControlsEnabled (false).InvokeCompassEnabled (true);

				var fragmentTx = fragmentManager.BeginTransaction();

				if (_mapFragment == null)
				{
					_mapFragment = SupportMapFragment.NewInstance (mapOptions);
				}

				// Puts the new fragment into the frame's container under tag "map", which is the
				// tag the lookup above searches for.
				fragmentTx.Replace(frame.Id, _mapFragment, "map");
				fragmentTx.Show (_mapFragment);
				fragmentTx.Commit();
            }
		}

		/// <summary>
		/// Sets up the map only once the fragment returns a GoogleMap; until then _map stays null
		/// and only the loading dialog is dismissed.
		/// </summary>
		private void SetupMapIfNeeded()
		{
			//method to fill currentlocation
            SetCurrentLocation();
                
			// _map is fetched once and then kept; it can still be null while the fragment's map is
			// not ready.
			if (_map == null) 
			{
				_map = _mapFragment.Map;
			}
			if (_map != null) 
			{

			    // The lookup starts before the camera moves; its result arrives later on the UI
			    // thread.
			    GetPartners();

				double currentlat = 0.0;
				double currentlon = 0.0;

				if (CurrentLocation != null) 
				{
					currentlat = CurrentLocation.Latitude;
					currentlon = CurrentLocation.Longitude;
				}


				// Uses the same precedence as GetPartners: a valid search location overrides the
				// device location.
				var searchlocation = SearchLocationManager.Instance.currentSearchLocation;
				if (searchlocation != null && searchlocation.isValidLocation())
				{
					currentlat = searchlocation.latitude;
					currentlon = searchlocation.longitude;
				}


				_map.MyLocationEnabled = true;
				_map.SetInfoWindowAdapter(new CustomInfoWindowAdapter(this));
				_map.SetOnInfoWindowClickListener(this);
				// Zoom level 12 around the chosen point. With neither a fix nor a cached location,
				// the point keeps the default coordinates of a new Location.
				_map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(currentlat, currentlon),12f));
			}
			else if (progress != null)
			{
				// Without a map no lookup starts, so nothing else would close the dialog.
				progress.Dismiss();
			}
		}	

		
	    public void OnInfoWindowClick(global::Android.Gms.Maps.Model.Marker marker)
	    {
	        if(marker!=null)
	        {
	            var intent=new Intent(this,typeof(PartnerDetailsScreen));
	        
				NorriDor.Business.NearbyService.Partner chosenPartner = null;

				// Linear search by FullName. A later match overwrites an earlier one, so the last
				// partner with that name wins.
				foreach(var partner in nearbyresponse.PartnerResult.Partners)
				{
					if(partner.FullName == marker.Title)
					{
						chosenPartner = partner;
					}
				}
				
				// With no match, for example a marker left from an earlier lookup, the variable
				// stays null and nothing opens.
				if (chosenPartner != null) 
				{
					// Address parts are joined with spaces, and the coordinates are passed on as
					// their original strings.
					intent.PutExtra ("Name", chosenPartner.FullName);
					intent.PutExtra ("Street", chosenPartner.Address.Address1 + " " + chosenPartner.Address.HouseNumber);
					intent.PutExtra ("ZipcodeCity", chosenPartner.Address.ZipCode + " " + chosenPartner.Address.City);
					intent.PutExtra ("Latitude", chosenPartner.Address.Latitude);
					intent.PutExtra ("Longitude", chosenPartner.Address.Longitude);
				    intent.PutExtra("Remark1", chosenPartner.Remark1);
				    intent.PutExtra("Remark2", chosenPartner.Remark2);


					StartActivity (intent);
				}
	            
	        }

	    }

		/// <summary>
		/// Chooses a provider from connectivity: the network provider on Wi-Fi, GPS when only
		/// mobile data is connected, and none otherwise.
		/// </summary>
		private void SetCurrentLocation(){
			var locationProvider = string.Empty;
			var connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService); // It will check for avilable connectivity on instance device.

			var activeNetworkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi);
			if (activeNetworkInfo != null && activeNetworkInfo.IsConnected) {
				locationProvider = LocationManager.NetworkProvider;
			} else {
				activeNetworkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
				if (activeNetworkInfo != null && activeNetworkInfo.IsConnected) {
					locationProvider = LocationManager.GpsProvider;
				}
			}

			var locationManager = (LocationManager)GetSystemService(Context.LocationService);
			if (!string.IsNullOrEmpty (locationProvider)) {
				// The last known fix may be null, in which case the cached location is used below.
				CurrentLocation = locationManager.GetLastKnownLocation (locationProvider);
			}

				if (CurrentLocation == null) 
				{
					// Fallback Location with an empty provider name. It is filled from the cached
					// row when one exists and otherwise keeps its default coordinates.
					CurrentLocation = new Location (string.Empty);


					var cachedLocation = MwcDatabase.GetCachedLocation ();

					if (cachedLocation != null) {
						CurrentLocation.Latitude = cachedLocation.Lat;
						CurrentLocation.Longitude = cachedLocation.Lon;
					}

				} 
				else if(CurrentLocation != null)
				{
					//DELETE LOCATION AND SAVE NEW
					var customLocation = new CustomLocation {
						Id = "1", 
						Lat = CurrentLocation.Latitude,
						Lon = CurrentLocation.Longitude
					};

					// The cache holds a single row with Id "1". It is deleted first so that the
					// new fix replaces it.
					if (DataManager.GetCachedLocation () != null) {
						MwcDatabase.DeleteLocation ("1");
					}

				   	MwcDatabase.SaveItem (customLocation);
				}


		}
		
	}
}
