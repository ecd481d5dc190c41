/*
 * Shows nearby partners of a single category as a list inside the tab host built by
 * NearbyListScreen. Each resume starts a background thread that resolves fuel categories and a
 * search point, queries NearbyManager, and posts the response back to the UI thread for
 * ShowPartners. ShowPartners fills the list, shows a not-found text or raises an error alert. The
 * loading dialog opened before the thread is closed at the end of ShowPartners. Tapping a row
 * opens PartnerDetailsScreen with that partner's fields as extras.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using NorriDor.Business.NearbyService;
using NorriDor.Business.Managers;
using Android.OS;
using Android.Views;
using System.Threading;
using NorriDor.Android.Adapters;
using NorriDor.Business.BL;
using NorriDor.Database;
using NorriDor.Business.BalanceService;

namespace NorriDor.Android.Screens
{
    [Activity(Theme = "@style/Theme.Splash", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NearbyListTankScreen : BaseScreen
    {
        /// <summary>
        /// Sent as the only entry of the category array passed to NearbyManager.GetPartners.
        /// </summary>
        private const int PartnerCategoryId = 1;

        /// <summary>
        /// Replaced by a new adapter on each successful non-empty load; the item click handler
        /// reads partners from it by row position.
        /// </summary>
        protected NearbyListAdapter nearbyListAdapter;
        protected ListView partnerListView;
        protected TextView error;
        protected IList<Partner> partners;
        /// <summary>
        /// Written by the background thread and read in the UI callback that thread posts; each
        /// load overwrites it.
        /// </summary>
        private NearByResponse nearbyresponse;

        public NearbyListTankScreen()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The lookups below expect this layout to define listView1 and textError.
            SetContentView(Resource.Layout.NearbyListTankScreen);

            partnerListView = FindViewById<ListView>(Resource.Id.listView1);
            error = FindViewById<TextView>(Resource.Id.textError);

            if (partnerListView != null)
            {
                // Registered once per activity creation; rows exist only after ShowPartners has
                // set an adapter, so clicks cannot arrive before one is present.
                partnerListView.ItemClick += (sender, e) =>
                {
                    var partnerDetailsScreen = new Intent(this, typeof(PartnerDetailsScreen));
                    // The partner is taken from the adapter shown, which a reload still running does
                    // not change.
                    var partner = this.nearbyListAdapter[e.Position];

                    // Id is the row position plus one, not a value from the partner: tapping the
                    // first row (position 0) sends 1.
                    partnerDetailsScreen.PutExtra("Id", e.Position + 1);
                    partnerDetailsScreen.PutExtra("Name", partner.FullName);
                    // Street and city lines are built by joining their parts with a single space.
                    partnerDetailsScreen.PutExtra("Street", partner.Address.Address1 + " " + partner.Address.HouseNumber);
                    partnerDetailsScreen.PutExtra("ZipcodeCity", partner.Address.ZipCode + " " + partner.Address.City);
                    partnerDetailsScreen.PutExtra("Latitude", partner.Address.Latitude);
                    partnerDetailsScreen.PutExtra("Longitude", partner.Address.Longitude);
                    partnerDetailsScreen.PutExtra("Remark1", partner.Remark1);
                    partnerDetailsScreen.PutExtra("Remark2", partner.Remark2);

                    this.StartActivity(partnerDetailsScreen);
                };
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, not only after creation, so returning from
            // PartnerDetailsScreen queries again.
            GetPartners();
        }

        protected void GetPartners()
        {
            // Without a current location nothing is loaded and no dialog is shown, so the list
            // keeps what it last displayed.
            if (CurrentLocation != null)
            {
                // A dialog from a load that has not finished yet is closed before the new one.
                if (this.progress != null)
                {
                    this.progress.Dismiss();
                }
                // The dialog is attached to the tab host activity through
                // NearbyListScreen.context, which that activity sets in its OnCreate before any
                // tab content exists.
                this.progress = ProgressDialog.Show(NearbyListScreen.context, string.Empty, Resources.GetText(Resource.String.screen_message_loading), true);
                // Database and service calls run off the UI thread; only the ShowPartners call
                // posted back with RunOnUiThread touches views.
                var thread = new Thread(() =>
                {
                    // Locally stored fuel categories are used first; they are fetched through
                    // BalanceManager only when nothing is stored.
                    var fuelCats = DataManager.GetFuelCats();

                    string fuels = string.Empty;

                    if (fuelCats != null)
                    {
                        fuels = fuelCats.FuelCats;
                    }
                    else
                    {
                        var balanceResponse = BalanceManager.GetBalanceWithoutSaldo();
                        fuels = balanceResponse.FuelCats;
                    }

                    // The device location is the default search point; a stored search location
                    // that reports itself valid replaces both coordinates.
                    decimal latitude = Convert.ToDecimal(CurrentLocation.Latitude), longitude = Convert.ToDecimal(CurrentLocation.Longitude);

                    var searchLocation = NorriDor.Business.Managers.SearchLocationManager.Instance.currentSearchLocation;

                    if (searchLocation != null && searchLocation.isValidLocation())
                    {
                        latitude = Convert.ToDecimal(searchLocation.latitude);
                        longitude = Convert.ToDecimal(searchLocation.longitude);
                    }

                    // Queries with this screen's single category and the resolved fuel string; the
                    // other numeric arguments are the same on every call from this screen.
                    this.nearbyresponse = NearbyManager.GetPartners(latitude, longitude, 100, 50, 0, new int[] { PartnerCategoryId }, fuels);

                    this.RunOnUiThread(() => { this.ShowPartners(this.nearbyresponse); });
                });

                thread.Start();
            }
        }

        /// <summary>
        /// An error message takes priority over results; the dialog is dismissed on every path.
        /// </summary>
        protected void ShowPartners(NearByResponse nearbyresponse)
        {
            if (string.IsNullOrEmpty(nearbyresponse.ErrorMessage))
            {
                // An empty array shows the not-found text instead of the list. Partners is read
                // without a null check, so the response must carry a PartnerResult whenever
                // ErrorMessage is empty.
                if (nearbyresponse.PartnerResult.Partners.Length > 0)
                {

                    // Gone frees the error text's space while the list is shown; in the empty case
                    // the list is only made Invisible, so it keeps its space.
                    this.error.Visibility = ViewStates.Gone;
                    this.partnerListView.Visibility = ViewStates.Visible;

                    // A new adapter is built for each result instead of updating the old one, and
                    // the click handler reaches it through this field.
                    this.nearbyListAdapter = new NearbyListAdapter(this, nearbyresponse.PartnerResult.Partners);

                    this.partnerListView.Adapter = this.nearbyListAdapter;
                    this.partnerListView.InvalidateViews();
                }
                else
                {
                    this.partnerListView.Visibility = ViewStates.Invisible;
                    this.error.Visibility = ViewStates.Visible;
                    error.Text = Resources.GetText(Resource.String.partner_not_found);
                }
            }
            else
            {
                // On error the list and its adapter are left as they were, so earlier results stay
                // in place under the alert.
                AlertDialog.Builder alert = new AlertDialog.Builder(this);

                alert.SetMessage(nearbyresponse.ErrorMessage);
                alert.SetCancelable(true);

                alert.SetNegativeButton("OK", DialogClicked);

                AlertDialog dlg = alert.Create();
                dlg.Show();
            }

            // Closes whichever dialog the field holds now, which is the newest load's dialog if
            // another GetPartners ran in between.
            this.progress.Dismiss();
        }
    }
}
