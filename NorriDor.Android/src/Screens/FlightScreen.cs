/*
 * Lists flights between two places passed in the starting intent as the "From" and "To" extras.
 * OnCreate reads both and calls GetFlights, which queries the departures on a background thread.
 * The response then goes to ShowFlights on the UI thread, which binds a new adapter to the list.
 */
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using NorriDor.Business.RouteService;
using NorriDor.Business.Managers;
using NorriDor.Android.Adapters;
using System.Threading;

namespace NorriDor.Android.Screens
{
    [Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class FlightScreen : BaseScreen
    {
        ListView listview;

        public FlightScreen() : base() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.FlightScreen);

            var from = Intent.GetStringExtra("From");
            var to = Intent.GetStringExtra("To");

            listview = FindViewById<ListView>(Resource.Id.listView);

            // Called only from OnCreate, so the flights load once per creation of the activity,
            // not on each resume.
            GetFlights(from, to);
        }

        protected void GetFlights(string from, string to)
        {
            new Thread(new ThreadStart(() =>
            {
                var response = RouteManager.GetDepartures(from, to);

                RunOnUiThread(() =>
                {
                    ShowFlights(response);
                });
            })).Start();
        }

         protected void ShowFlights(DepartureResponse response)
         {                      
                var adapter = new FlightListAdapter(this,response.Flights.ToList());
                this.listview.Adapter = adapter;
                this.listview.InvalidateViews();
         }     
        
    }
}
