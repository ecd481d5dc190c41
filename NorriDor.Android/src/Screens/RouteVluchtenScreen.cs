/*
 * Lets the user pick departure and arrival airports and then search flights between them. Clicking
 * or typing in either field calls GetAirports, which clears the list, shows the progress dialog
 * and fetches airports on a background thread. ShowAirports then fills the list on the UI thread.
 * isDestination records which field the list feeds. A list click fills that field with the airport
 * name and stores its IATA code. The search button passes both codes to FlightScreen.
 */
using System;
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
using System.Threading;

namespace NorriDor.Android.Screens
{
	[Activity(Theme="@style/Theme.Splash", ScreenOrientation=global::Android.Content.PM.ScreenOrientation.Portrait)]		
	public class RouteVluchtenScreen: BaseScreen, View.IOnTouchListener
	{
		/// <summary>
		/// Each background fetch overwrites this field, so the fetch that finishes last determines
		/// its value.
		/// </summary>
		AirportResponse response = new AirportResponse();
		ListView listview;
		EditText fromField;
		EditText toField;
		/// <summary>
		/// Both codes stay null until an airport is picked for that field, and they are passed to
		/// FlightScreen as they are.
		/// </summary>
		string fromCode;
		string toCode;						
		NonFocusingScrollView scrollview;
		/// <summary>
		/// Each flag is set just before a list click writes the field's Text. The TextChanged
		/// handler fired by that write then clears the list, hides the keyboard and resets the flag
		/// instead of starting a new search.
		/// </summary>
		bool toClicked;
		bool fromClicked;
		/// <summary>
		/// True while the list belongs to the arrival field. The click and text-change handlers of
		/// each field set it.
		/// </summary>
		bool isDestination;
		/// <summary>
		/// Extra scroll offset applied after a pick: px for the arrival field and 0 for the
		/// departure field.
		/// </summary>
		int y;
		
		public RouteVluchtenScreen ()
		{
			
		}	
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);			
			SetContentView(Resource.Layout.RouteVluchtenScreen);	
			
			scrollview = FindViewById<NonFocusingScrollView>(Resource.Id.flight_scrollview);					
			scrollview.setScrollingEnabled(false);
			scrollview.VerticalScrollBarEnabled = false;
			scrollview.HorizontalScrollBarEnabled = false;
			
			listview = FindViewById<ListView>(Resource.Id.routes_listview);	
			DisplayMetrics metrics = Resources.DisplayMetrics;
			// 90 dp converted to pixels; for example, a density of 2.0 gives 180. It serves as the
			// scroll offset for the arrival area.
			int px = (int) (metrics.Density * 90);
			
			listview.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs args) {
				
				// Position indexes the adapter shown, which a search still running does not change.
				var airport = ((AirportListAdapter)listview.Adapter)[args.Position];
				
				// After picking an arrival airport the view scrolls to 2 × px; after a departure
				// pick it scrolls to px.
				if(isDestination)
				{
					toField.Focusable = false;
					toClicked = true;
					toField.Text = airport.Name;
					toCode = airport.IATACode;
					y = px;
					toField.RequestFocus(FocusSearchDirection.Down);					
				}
				else
				{
					fromField.Focusable = false;
					fromClicked = true;
					fromField.Text = airport.Name;
					fromCode = airport.IATACode;
					fromField.RequestFocus(FocusSearchDirection.Down);
					y = 0;
				}
				
				// Clearing the adapter hides the list once a choice is made.
				listview.Adapter = null;
				listview.InvalidateViews();
				scrollview.ScrollTo(0, y + px);
			};
			
			
			fromField = FindViewById<EditText>(Resource.Id.route_address_from);
			toField = FindViewById<EditText>(Resource.Id.route_address_to);
			
			fromField.Click += delegate(object sender, EventArgs args) {
				
				GetAirports(fromField.Text);
				scrollview.ScrollTo(0, 0);	
				isDestination = false;
			};
			
			fromField.TextChanged += delegate(System.Object sender, global::Android.Text.TextChangedEventArgs args) {
				isDestination = false;
				// only search when user is not clicked yet
				if(!fromClicked)
				{
					GetAirports(fromField.Text);
				}
				else
				{
					
					listview.Adapter = null;
					listview.InvalidateViews();
					// hide keyboard
					InputMethodManager inputManager = (InputMethodManager) GetSystemService(Context.InputMethodService);
					inputManager.HideSoftInputFromWindow(fromField.WindowToken, 0);		
					fromClicked = false;
				}
			};
			
			toField.Click += delegate(object sender, EventArgs args) {		
				
				fromField.FocusSearch(FocusSearchDirection.Down);
				isDestination = true;
				GetAirports(toField.Text);		
				scrollview.ScrollTo(0, px);
			};
			
			
			toField.TextChanged += delegate(System.Object sender, global::Android.Text.TextChangedEventArgs args) {
				isDestination = true;
				
				// only search when user is not clicked yet
				if(!toClicked)
				{
					GetAirports(toField.Text);
				}
				else
				{
					
					listview.Adapter = null;
					listview.InvalidateViews();
					// hide keyboard
					InputMethodManager inputManager = (InputMethodManager) GetSystemService(Context.InputMethodService);
					inputManager.HideSoftInputFromWindow(toField.WindowToken, 0);		
					toClicked = false;
				}
			};
			
			var button = FindViewById<Button>(Resource.Id.button_search);
			button.Click += delegate(object sender, EventArgs args) {
				scrollview.ScrollTo(0, 0);
				Intent intent = new Intent(this, typeof(FlightScreen)); 
				intent.PutExtra("From", fromCode);
				intent.PutExtra("To", toCode);  
				StartActivity(intent);
			};	
		}
			
		protected override void OnResume()
		{
			base.OnResume ();
			// Starts an empty search on every resume, which lists airports near the device when a
			// location is known.
			GetAirports(string.Empty);
		}		
		
		protected void GetAirports(string city)
		{	
			listview.Adapter = null;
			listview.InvalidateViews();
			
			// Empty text combined with a known location searches by coordinates. Any other case
			// searches by city name with coordinates 0, 0, including empty text when no location
			// is known.
			if(CurrentLocation != null && string.IsNullOrEmpty(city))
			{
				// The dialog is created once and then reused. Hide followed by Show puts it back
				// up for each new search.
				if(progress == null)
				{					
					progress = ProgressDialog.Show(this, string.Empty, Resources.GetText(Resource.String.pleasewait), true);					
				}
				else
				{
					progress.Hide();
					progress.Show();
				}
				
				// The network call runs off the UI thread, and the result is posted back to the UI
				// thread for display.
				new Thread(new ThreadStart(delegate {
					response = RouteManager.GetAirports(Convert.ToDecimal(CurrentLocation.Latitude), Convert.ToDecimal(CurrentLocation.Longitude), string.Empty);						
					RunOnUiThread(() => ShowAirports(response));
				})).Start();
			}
			else
			{
				if(progress == null)
				{					
					progress = ProgressDialog.Show(this, string.Empty, Resources.GetText(Resource.String.pleasewait), true);					
				}
				else
				{
					progress.Hide();
					progress.Show();
				}
				
				new Thread(new ThreadStart(delegate {
					response = RouteManager.GetAirports(0, 0, city);						
					RunOnUiThread(() => ShowAirports(response));
				})).Start();
			}
		}
		
		protected void ShowAirports(AirportResponse response)
		{									
			// Only error-free, non-empty results replace the list. Otherwise the list stays
			// cleared from GetAirports, and the progress dialog is hidden in both cases.
			if(string.IsNullOrEmpty(response.ErrorMessage) && response.Airports.Length > 0)
			{				
				var adapter = new AirportListAdapter(this, response.Airports);
				listview.Adapter = adapter;
				listview.InvalidateViews();							
			}
			
			if(progress != null)
			{
				progress.Hide();
			}
		}
		
		#region IOnTouchListener implementation
		/// <summary>
		/// Clears focus from both fields and returns false, so the touch is not consumed and still
		/// reaches the rest of the view.
		/// </summary>
		public bool OnTouch (View v, MotionEvent e)
		{
			if(fromField.HasFocus)
			{
				fromField.ClearFocus();
			}
			if(toField.HasFocus)
			{
				toField.ClearFocus();
			}
			return false;
		}
		#endregion
	}
}
