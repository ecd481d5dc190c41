/*
 * Lists nearby partners of one category. Each resume calls GetPartners, which acts only when a
 * current location is known. It opens a progress dialog, then on a background thread obtains fuel
 * categories, picks search coordinates and queries the partners. ShowPartners then fills the list,
 * shows an empty-result message or an error alert on the UI thread. Tapping a partner opens
 * PartnerDetailsScreen with its details passed as intent extras.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorriDor.Business.NearbyService;
using NorriDor.Business.Managers;
using NorriDor.Android.Adapters;
using NorriDor.Android.Helpers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using NorriDor.Business.BL;
using NorriDor.Database;
using NorriDor.Business.BalanceService;


namespace NorriDor.Android.Screens
{
    [Activity(Theme = "@style/Theme.Splash", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class NearbyListCarwashScreen : BaseScreen
    {

        /// <summary>
        /// The only category sent in the partner query.
        /// </summary>
        private const int PartnerCategoryId = 6;

        protected NearbyListAdapter nearbyListAdapter;
        protected ListView partnerListView;
        protected TextView error;
        

        protected IList<Partner> partners;
        /// <summary>
        /// Holds the latest response, written on the background thread before it is shown.
        /// </summary>
        private NearByResponse nearbyresponse;

        public NearbyListCarwashScreen() : base() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.NearbyListCarwashScreen);
            partnerListView = FindViewById<ListView>(Resource.Id.partnerListView);
            error = FindViewById<TextView>(Resource.Id.error);

            

            // The click handler is attached only if the layout contains the list view.
            if (partnerListView != null)
            {
                partnerListView.ItemClick += (sender, e) =>
                {
                    var intent = new Intent(this, typeof(PartnerDetailsScreen));
                    // The partner is taken from the adapter shown by list position. The "Id" extra
                    // is 1-based.
                    var partner = nearbyListAdapter[e.Position];
                    intent.PutExtra("Id", e.Position + 1);
                    intent.PutExtra("Name", partner.FullName);
                    // The street line joins Address1 and HouseNumber, and ZipcodeCity joins
                    // ZipCode and City, each with one space between.
                    intent.PutExtra("Street", partner.Address.Address1 + " " + partner.Address.HouseNumber);
                    intent.PutExtra("ZipcodeCity", partner.Address.ZipCode + " " + partner.Address.City);
                    intent.PutExtra("Latitude", partner.Address.Latitude);
                    intent.PutExtra("Longitude", partner.Address.Longitude);

                    intent.PutExtra("Remark1", partner.Remark1);
                    intent.PutExtra("Remark2", partner.Remark2);
                
                    StartActivity(intent);
                };
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Called on every resume, so the partners are queried again each time the screen
            // returns to the foreground.
            GetPartners();
        }

        protected void GetPartners()
        {

            // With no current location nothing is loaded, and the list keeps whatever it showed
            // before.
            if (CurrentLocation != null)
            {
                // A dialog from a load that has not finished yet is closed before the new one.
                if (progress != null)
                {
                    progress.Dismiss();
                }
                // The dialog is shown with the context held by NearbyListScreen, not with this
                // activity.
                progress = ProgressDialog.Show(NearbyListScreen.context, string.Empty, this.Resources.GetText(Resource.String.Loading), true);

                new Thread(new ThreadStart(() =>
                {
                    var fuelCat = DataManager.GetFuelCats();
                    var fuelCats = string.Empty;

                    // Stored fuel categories are used when present. Otherwise they are fetched
                    // from the balance service and are not stored here.
                    if (fuelCat != null)
                    {
                        fuelCats = fuelCat.FuelCats;
                    }else
                    {
                        var response = BalanceManager.GetBalanceWithoutSaldo();
                        fuelCats = response.FuelCats;
                    }

                    decimal latitude = Convert.ToDecimal(CurrentLocation.Latitude);
                    decimal longitude = Convert.ToDecimal(CurrentLocation.Longitude);
                    SearchLocation location = SearchLocationManager.Instance.currentSearchLocation;
                    // A valid current search location from SearchLocationManager takes precedence
                    // over the device position.
                    if (location != null && location.isValidLocation())
                    {
                        latitude = Convert.ToDecimal(location.latitude);
                        longitude = Convert.ToDecimal(location.longitude);
                    }

                    // Only the category in PartnerCategoryId is requested, together with the fuel
                    // category string found above.
                    nearbyresponse = NearbyManager.GetPartners(latitude, longitude, 100, 10, 0, new int[] { PartnerCategoryId }, fuelCats);

                    RunOnUiThread(() =>
                    {                 
                        ShowPartners(nearbyresponse);
                    });
                })).Start();
            }
        }

        protected void ShowPartners(NearByResponse nearbyresponse)
        {
            if (string.IsNullOrEmpty(nearbyresponse.ErrorMessage))
            {
                if (nearbyresponse.PartnerResult.Partners.Length > 0)
                {
                    error.Visibility = ViewStates.Gone;
                    partnerListView.Visibility = ViewStates.Visible;
                    nearbyListAdapter = new NearbyListAdapter(this, nearbyresponse.PartnerResult.Partners);
                    partnerListView.Adapter = nearbyListAdapter;
                    partnerListView.InvalidateViews();
                }
                else
                {
                    // Invisible rather than Gone, so the list keeps its space in the layout while
                    // the error text is shown.
                    partnerListView.Visibility = ViewStates.Invisible;
                    error.Visibility = ViewStates.Visible;
                    error.Text = this.Resources.GetText(Resource.String.ErrorLoadingCarwash);
                }
            }
            else
            {
                var alert = new AlertDialog.Builder(this);
                alert.SetMessage(nearbyresponse.ErrorMessage);
                alert.SetCancelable(true);
                alert.SetNegativeButton("OK", DialogClicked);
                var alertDialog = alert.Create();
                alertDialog.Show();
            }

            // Dismissed on every path, closing the dialog opened in GetPartners.
            progress.Dismiss();
        }
    }
    
    
}
