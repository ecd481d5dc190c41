/*
 * Shows one partner's name, street, postcode with city and two remarks, all read as string extras
 * from the intent that NearbyMapTankScreen's OnInfoWindowClick fills, and wires a button that
 * opens a maps directions URL for that partner. The coordinates are never shown; they stay as text
 * until the button is pressed and are then written into the URL.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using NorriDor.Business;
using NorriDor.Business.Managers;
using NorriDor.Business.BL;
using NorriDor.Business.NearbyService;

namespace NorriDor.Android.Screens
{
	[Activity(Theme = "@style/Theme.Splash", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class PartnerDetailsScreen : BaseScreen
	{
		public PartnerDetailsScreen ()
		{
		}
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);


			SetContentView(NorriDor.Android.Resource.Layout.PartnerDetailsScreen);

			var buttonDirections = FindViewById<Button> (NorriDor.Android.Resource.Id.NearbyPartnerDetailsNavigate);

			// Every value is read as a string, and a key that was not put on the intent gives
			// null.
			var name = Intent.GetStringExtra("Name");
			var street = Intent.GetStringExtra("Street");
		    var zipcity = Intent.GetStringExtra("ZipcodeCity");
		    // Latitude and longitude keep the text the sender stored and are only read later by
		    // the button handler.
		    var latitude = Intent.GetStringExtra("Latitude");
		    var longitude = Intent.GetStringExtra ("Longitude");
		    var remark1 = Intent.GetStringExtra("Remark1");
		    var remark2 = Intent.GetStringExtra ("Remark2");

		    var mainView = (ViewGroup)FindViewById(NorriDor.Android.Resource.Id.PartnerDetailsScreen);
		    SetAllTypeface(mainView);

		    FindViewById<TextView>(NorriDor.Android.Resource.Id.NearbyPartnerDetailsName).Text = name;
		    FindViewById<TextView>(NorriDor.Android.Resource.Id.NearbyPartnerDetailsStreet).Text = street;
		    FindViewById<TextView>(NorriDor.Android.Resource.Id.NearbyPartnerDetailsZipcodeCity).Text = zipcity;
		    FindViewById<TextView>(NorriDor.Android.Resource.Id.NearbyPartnerDetailsRemark1).Text = remark1;
		    FindViewById<TextView>(NorriDor.Android.Resource.Id.NearbyPartnerDetailsRemark2).Text = remark2;

			// Directions open a Google Maps URL; commas are replaced with dots because the culture
			// may format decimals with a comma.
			buttonDirections.Click += delegate 
			{ 
			
				// Without a current location only the destination is passed, and Maps chooses the
				// start point.
				if (CurrentLocation != null) 
				{
                    // For example, a current location of 52,1 and 4,9 in a comma culture and a
                    // destination of "51.92" and "4.48" give saddr=52.1,4.9&daddr=51.92,4.48.
                    Intent intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("http://maps.google.com/maps?saddr=" + CurrentLocation.Latitude.ToString().Replace(",", ".") + "," + CurrentLocation.Longitude.ToString().Replace(",", ".") + "&daddr=" + latitude.Replace(",", ".") + "," + longitude.Replace(",", ".")));
                    this.StartActivity(intent);
				}
				else
				{
                    Intent intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("http://maps.google.com/maps?daddr=" + latitude.Replace(",", ".") + "," + longitude.Replace(",", ".")));
                    this.StartActivity(intent);
				}
			}; 

		}
		
	}
}
