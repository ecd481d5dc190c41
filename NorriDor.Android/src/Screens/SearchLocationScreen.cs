/*
 * Searches locations as the user types and returns the chosen one. Text of three or more
 * characters is sent to SearchLocationManager on a background thread, and matching results replace
 * the adapter's list on the UI thread. A tapped entry is stored in
 * SearchLocationManager.Instance.currentSearchLocation before the screen closes through
 * OnBackPressed.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Text;
using NorriDor.Android.Adapters;
using NorriDor.Business.Managers;
using System.Threading;

namespace NorriDor.Android.Screens
{
	[Activity(ScreenOrientation=global::Android.Content.PM.ScreenOrientation.Portrait)]		
	public class SearchLocationScreen: BaseScreen
	{
		public SearchLocationAdapter adapter;
		
		public SearchLocationScreen ()
		{
			
		}
			
		protected override void OnCreate (Bundle bundle)
		{									
			base.OnCreate (bundle);	
			SetContentView(Resource.Layout.SearchLocationScreen);
			
			EditText addressEditText = FindViewById<EditText>(Resource.Id.searchLocationEditText);			
			
			addressEditText.AfterTextChanged += delegate(System.Object sender, global::Android.Text.AfterTextChangedEventArgs args) {
				
				var searchText = addressEditText.Text;				
				
				// Only three or more characters trigger a search. Lengths 1 and 2 leave the
				// current list unchanged.
				if(searchText.Length > 2)
				{					
					new Thread(new ThreadStart(delegate {
						var data = SearchLocationManager.Instance.getLocations(searchText);
						
						// When nothing is found, a single entry with empty strings and -180 for
						// both coordinates is shown. Empty text shows the same entry.
						if(data.Count == 0)
							data.Add(new SearchLocation(string.Empty, string.Empty, string.Empty, string.Empty, -180, -180));
								
						// A search for text that has since changed does not replace the list.
						RunOnUiThread(() => { if(addressEditText.Text == searchText) updateUI(data); });
					})).Start();
				}
				else if(searchText.Length == 0)
				{
					var data = new List<SearchLocation>();
					data.Add(new SearchLocation(string.Empty, string.Empty, string.Empty, string.Empty, -180, -180));
					updateUI(data);
				}
			};
			
			var currentLocation = Resources.GetText(Resource.String.mijn_lokatie);
			// The adapter receives the localized mijn_lokatie text along with this activity.
			adapter = new SearchLocationAdapter(this, currentLocation);
			var listView = FindViewById<ListView>(Resource.Id.searchLocationListView);
			listView.Adapter = adapter;
			
			listView.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs e) {
				// Return back
				SearchLocationManager.Instance.currentSearchLocation = adapter.locations[e.Position];
				OnBackPressed();					
			};
		}
				
		/// <summary>
		/// Replaces the whole list and then notifies the adapter. It is called from the UI thread,
		/// either directly or through RunOnUiThread.
		/// </summary>
		public void updateUI(List<SearchLocation> list)
		{
			adapter.locations = list;			
			adapter.NotifyDataSetChanged();
		}
	}
}
