/*
 * Lets the user enter a start and a destination, choose car or walking, and open directions for
 * them in Google Maps. The car and walking buttons store the chosen mode in typeOfRoute as
 * localized resource text, and the button colours follow that choice. On confirm, the start is
 * taken from the device location when the field holds the exact current-location text; otherwise
 * it is geocoded. The destination is always geocoded. Both coordinate pairs go into a
 * maps.google.com URL that is opened through a view intent. A missing result shows an EmptyResult
 * message, and a geocoder IOException shows a connection error.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.Provider;
using Android.Content;
using Android.Views;
using Android.Text;
using Android.Graphics;
using Android.Views.InputMethods;
using Uri = Android.Net.Uri;
using Location = Android.Locations.Location;
using NorriDor.Android.Adapters;
using NorriDor.Business.RouteService;
using NorriDor.Business.Managers;
using Android.Util;
using Object = Java.Lang.Object;
using Math = Java.Lang.Math;
using System.Drawing;
using NorriDor.Business.BL;

namespace NorriDor.Android.Screens
{
	[Activity(Theme="@style/Theme.Splash", ScreenOrientation=global::Android.Content.PM.ScreenOrientation.Portrait)]		
	public class RouteMapScreen: BaseScreen
	{
		/// <summary>
		/// Holds the localized text of either autoroute or walkingroute. At confirm it is compared
		/// with the walkingroute text, and any other value yields driving directions.
		/// </summary>
		public string typeOfRoute;
		
		public RouteMapScreen ()
		{
		
		}	
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);			
			SetContentView(Resource.Layout.RouteMapScreen);		
		
			var carButton = FindViewById<Button>(Resource.Id.route_car_button);
			var walkingButton = FindViewById<Button>(Resource.Id.route_walking_button);
			var blue = Resources.GetColor(Resource.Color.blue);
			var secondaryBlue = Resources.GetColor(Resource.Color.secondary_blue);
			
			// Car is the default mode, so the car button starts out blue to match.
			typeOfRoute = Resources.GetText(Resource.String.autoroute);
			
			carButton.SetTextColor(blue);
			
			// Each mode button sets the mode and swaps colours, so the selected button is blue and
			// the other secondary blue.
			carButton.Click += delegate(object sender, EventArgs args) {		
				typeOfRoute = Resources.GetText(Resource.String.autoroute);
				carButton.SetTextColor(blue);				
				walkingButton.SetTextColor(secondaryBlue);				
			};
			
			walkingButton.Click += delegate(object sender, EventArgs args) {		
				
				typeOfRoute = Resources.GetText(Resource.String.walkingroute);
				walkingButton.SetTextColor(blue);
				carButton.SetTextColor(secondaryBlue);
				
			};
			
			var fromButton = FindViewById<Button>(Resource.Id.route_from_button);
			var fromTv = FindViewById<EditText>(Resource.Id.route_address_from);
			var toTv = FindViewById<EditText>(Resource.Id.route_address_to);
			
			// When there is no location, the from button stays disabled, so the current-location
			// text can only reach the start field by being typed.
			if(CurrentLocation == null)
			{
				fromButton.Enabled = false;			
				new AlertDialog.Builder(this).SetMessage(Resources.GetText(Resource.String.location_not_found)).Show();
			}
			else
			{
				fromButton.Click += delegate(object sender, EventArgs args) {	
					fromTv.Text = Resources.GetText(Resource.String.current_location);
				};
			}
			
			var btnConfirm = FindViewById<Button>(Resource.Id.route_button_confirm);
			
			btnConfirm.Click += delegate {
				
				double lat = 0;
				double lon = 0;
				
				if(string.IsNullOrEmpty(fromTv.Text) || string.IsNullOrEmpty(toTv.Text))
				{
						new AlertDialog.Builder(this).SetMessage(Resources.GetText(Resource.String.fill_in_both_fields)).Show();		
				}
				else 
				{					
					try
					{
						// The mode is read once per click, so the URL uses the mode chosen at the
						// moment of confirming.
						var dirflg = typeOfRoute;
					
						// This is an exact string match against the localized text. Typing that
						// same text by hand therefore also selects the device location.
						if(fromTv.Text == Resources.GetText(Resource.String.current_location))
						{
							// Without a location the start stays at 0, 0 and counts as not found.
							if(CurrentLocation != null)
							{
								lat = CurrentLocation.Latitude;
								lon = CurrentLocation.Longitude;
							}
						}
						else{
						
							Geocoder fromGeocoder = new Geocoder(this, Java.Util.Locale.Default);				
							// Asks for at most one match and uses only the first result.
							IList<Address> fromAddresses = fromGeocoder.GetFromLocationName(fromTv.Text, 1);					
							
							if(fromAddresses.Count > 0)
							{		
								lat = fromAddresses[0].Latitude;
								lon = fromAddresses[0].Longitude;			
							}
						}
					
						// Zero in either coordinate counts as no start found (a geocoding miss leaves
						// both at 0); then, as when the destination isn't found, nothing opens and a
						// message says so.
						if(lat != 0 && lon != 0)
						{							
							Geocoder toGeocoder = new Geocoder(this, Java.Util.Locale.Default);					
							IList<Address>	toAddresses = toGeocoder.GetFromLocationName(toTv.Text, 1);													
						
							if(toAddresses.Count > 0)
							{	
								var walking = Resources.GetText(Resource.String.walkingroute);
							
								// The coordinate ToString output follows the current culture,
								// which may use a decimal comma. For example, 52,37 becomes 52.37.
								// Without the Replace, the comma would be read as the separator
								// inside the lat,lon pair. A resulting URL looks like
								// saddr=52.37,4.89&daddr=...&dirflg=w.
								Intent intent = new Intent( Intent.ActionView,
									Uri.Parse("http://maps.google.com/maps?saddr=" +
									          lat.ToString().Replace(",", ".") + "," + lon.ToString().Replace(",", ".") + "&daddr=" + 
									          toAddresses[0].Latitude.ToString().Replace(",", ".") + "," + toAddresses[0].Longitude.ToString().Replace(",", ".") +
									          (dirflg == walking?"&dirflg=w":"&dirflg=d" )));
								StartActivity(intent);			
							}
							else
							{
								new AlertDialog.Builder(this).SetMessage(Resources.GetText(Resource.String.EmptyResult)).Show();
							}
						}
						else
						{
							new AlertDialog.Builder(this).SetMessage(Resources.GetText(Resource.String.EmptyResult)).Show();
						}
					}
					catch(Java.IO.IOException)
					{
						// The geocoder needs the network; without it the route can't be looked up.
						new AlertDialog.Builder(this).SetMessage(Resources.GetText(Resource.String.ConnectionError)).Show();
					}
				}
			};	
		}
	}
}
