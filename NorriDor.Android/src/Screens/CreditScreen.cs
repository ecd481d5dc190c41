/*
 * Shows the user's balance and a list of services. Each time the activity resumes, GetBalance
 * opens a progress dialog and fetches the balance on a background thread. It then hands the
 * response to ShowBalance on the UI thread. ShowBalance fills in the amount and the list, or shows
 * an error dialog, and then hides the progress dialog. ShowBalance relies on the list view that
 * OnCreate looks up.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorriDor.Business.BalanceService;
using NorriDor.Business.Managers;
using NorriDor.Android.Adapters;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AccountManager = NorriDor.Business.Managers.AccountManager;
using Android.Graphics;

namespace NorriDor.Android.Screens
{
    [Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Locale)]
    public class CreditScreen : BaseScreen
    {
        /// <summary>
        /// Rebuilt from each successful response with services and assigned to the list view,
        /// replacing the previous adapter on every resume.
        /// </summary>
        protected MobilityServiceListAdapter mobilityServiceListAdapter;
        protected ListView mobilityServiceListView;
        protected IList<MobilityService> mobilityServices;   

        public CreditScreen() : base() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);          
            SetContentView(Resource.Layout.CreditScreen);

            System.Console.WriteLine("BLA1:" + Resources.GetText(Resource.String.HeaderBalance));

            mobilityServiceListView = FindViewById<ListView>(Resource.Id.saldoView);
            var balanceTextView = FindViewById<TextView>(Resource.Id.balanceTextView);
            var balanceAmountTextView = FindViewById<TextView>(Resource.Id.balanceAmountTextView);

            var grouproot = (ViewGroup)FindViewById(Resource.Id.grouproot);

            // The two balance views get their own typefaces after this call, so those are the
            // typefaces they end up with.
            SetAllTypeface(grouproot);

            var lightTypeface = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaBQ-Light.otf");

            balanceAmountTextView.SetTypeface(lightTypeface, TypefaceStyle.Normal);

            var regularTypeface = Typeface.CreateFromAsset(Assets, "Fonts/Helvetica.ttf");

            balanceTextView.SetTypeface(regularTypeface, TypefaceStyle.Normal);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, not only after creation, so the amount is fetched again
            // whenever the screen returns to the foreground.
            GetBalance();
        }

        protected void GetBalance()
        {
            ShowProgressBar(this);

            // The network call runs off the UI thread, and views are touched only inside
            // RunOnUiThread.
            new Thread(new ThreadStart(() =>
            {
                var balanceresponse = BalanceManager.GetBalance();

                RunOnUiThread(() =>
                {
                    ShowBalance(balanceresponse);
                });
            })).Start();
        }

        protected void ShowBalance(BalanceResponse balanceresponse)
        {
            System.Console.WriteLine("BLA2:" + Resources.GetText(Resource.String.ExchangeRate));
            System.Console.WriteLine("BLA2:" + Resources.Configuration.Locale.Language);

            if (string.IsNullOrEmpty(balanceresponse.ErrorMessage))
            {

                // Balance is divided by 100, formatted in fixed-point and any '.' is changed to
                // ','. For 1250, if the division keeps the fraction and the culture uses two
                // digits, this shows "€ 12,50".
                FindViewById<TextView>(Resource.Id.balanceAmountTextView).Text = "€ " + (balanceresponse.Balance / 100).ToString("F").Replace('.',',');                   

                if (balanceresponse.MobilityServices.Length > 0){

                    var servicesLayout = FindViewById<LinearLayout>(Resource.Id.servicesLayout);
                            // The services layout is hidden when the response lists services and
                            // shown only when it lists none.
                            servicesLayout.Visibility = ViewStates.Gone; 

                    mobilityServiceListAdapter = new MobilityServiceListAdapter(this, balanceresponse.MobilityServices);
                    mobilityServiceListView.Adapter = mobilityServiceListAdapter;
                    mobilityServiceListView.InvalidateViews();
                }
                else
                {
                    var servicesLayout = FindViewById<LinearLayout>(Resource.Id.servicesLayout);
                        servicesLayout.Visibility = ViewStates.Visible;
                }

            
            }
            else
            {
                var alert = new AlertDialog.Builder(this);
                alert.SetMessage(balanceresponse.ErrorMessage);
                alert.SetCancelable(true);
                alert.SetNegativeButton("OK", DialogClicked);
                var alertDialog = alert.Create();
                alertDialog.Show();
            }

            // Reached on both the success and the error path, so the dialog opened by GetBalance
            // is closed either way.
            progress.Hide();
        }   
        
    }
}
