/*
 * Login screen. A click on the login button checks that both fields are filled, then logs in on a
 * background thread and handles the result in OnSuccessfulLogin on the UI thread. A successful
 * login stores the token as a cookie and the account under Id "1", then starts two threads. One
 * fetches mobility services and fuel categories, stores them and moves to HomeScreen. The other
 * registers the device for push messages. A failed login shows the error in an alert.
 */
using System;
using System.Threading;
using NorriDor.Business.AccountService;
using NorriDor.Business.BL;
using NorriDor.Business.Managers;
using NorriDor.Android.Helpers;
using NorriDor.Database;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AccountManager = NorriDor.Business.Managers.AccountManager;
using CookieManager = NorriDor.Business.BL.CookieManager;

namespace NorriDor.Android.Screens
{
    [Activity(Theme = "@style/Theme.Splash", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class LoginScreen : BaseScreen
    {
        protected Button loginButton;
        protected Button registerButton;
        protected Button passwordForgottenButton;
        protected TextView username;
        protected TextView password;

        public LoginScreen() : base() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.LoginScreen);

            loginButton = FindViewById<Button>(Resource.Id.loginButton);

            username = FindViewById<TextView>(Resource.Id.loginUsername);
            password = FindViewById<TextView>(Resource.Id.loginPassword);

            var stayLoggedin = FindViewById<CheckBox>(Resource.Id.loginStayLoggedin);

            // A density below 2 is replaced by 6, so the extra left padding is (int)(10 * scale +
            // 0.5). That gives 60 px at density 1.5 and 30 px at density 3.
            var scale = this.Resources.DisplayMetrics.Density;
            if (scale < 2)
            {
                scale = 6;
            }

            stayLoggedin.SetPadding(stayLoggedin.PaddingLeft + (int)(10 * scale + 0.5f), stayLoggedin.PaddingTop, stayLoggedin.PaddingRight, stayLoggedin.PaddingBottom);

            var grouproot = (ViewGroup)FindViewById(Resource.Id.grouproot);

            SetAllTypeface(grouproot);

            loginButton.Click += (sender, args) =>
                {
                    var usernameValidation = Validation.NotEmptyCheck(username.Text, this);
                    var passwordValidation = Validation.NotEmptyCheck(password.Text, this);

                    // Each field's Error is set to the validation message or cleared with null.
                    // The login goes ahead only when both are cleared.
                    username.Error = !usernameValidation.Result ? usernameValidation.ErrorMessage : null;
                    password.Error = !passwordValidation.Result ? passwordValidation.ErrorMessage : null;

                    if (username.Error == null && password.Error == null)
                    {
                        ShowProgressBar(this);

                        new Thread(new ThreadStart(() =>
                        {
                            // Runs off the UI thread. The result comes back through RunOnUiThread
                            // because OnSuccessfulLogin touches views.
                            var result = NorriDor.Business.Managers.AccountManager.Login(username.Text, password.Text);

                            RunOnUiThread(() =>
                            {
                                OnSuccessfulLogin(result, username.Text, stayLoggedin.Checked);
                            });
                        })).Start();
                    }
                };
        }


       

            /// <summary>
            /// Moves to HomeScreen whether or not the balance call failed; stored data are replaced
            /// only on success. Mobility services are deleted and saved again with Ids "0", "1",
            /// and so on in response order. The single fuel category record is rewritten under Id
            /// "1".
            /// </summary>
            private void GoToHome(NorriDor.Business.BalanceService.BalanceResponse result)
            {
                if (string.IsNullOrEmpty(result.ErrorMessage))
                {
                   

                    int i = 0;

                    if (DataManager.GetMobilityServices() != null)
                    {
                        DataManager.DeleteMobilityServices();
                    }

                    foreach (var mService in result.MobilityServices)
                    {
                    
                        var mobilityService = new MobilityService
                        {
                        Id = i.ToString(),
                        Name = mService.Name,
                        Amount = mService.Amount,
                        ShowInNearby = mService.ShowInNearby,
                        Key = mService.Key
                        };
            
                        DataManager.SaveMobilityServices(mobilityService);
                        i++;
                    }

                    DataManager.DeleteFuelCats();
                  
                    var fuelCat = new FuelCat
                    {
                        Id = "1",
                        FuelCats = result.FuelCats
                    };
                    DataManager.SaveFuelCats(fuelCat);
                }

                progress.Hide();

                var intent = new Intent(this, typeof(HomeScreen));
                StartActivity(intent);
                // Finishing the login screen keeps Back on the home screen from returning here.
                Finish();
            }

            public void StartMobilityThread()
            {
                new Thread(new ThreadStart(() =>
                {
                    // Only the mobility services, fuel categories and error message of this
                    // response are used, in GoToHome.
                    var result = BalanceManager.GetBalanceWithoutSaldo();
                    RunOnUiThread(() =>
                    {
                        GoToHome(result);
                    });
                })).Start();

               
            }

        public void StartRegisterThread(string userToken)
            {
               new Thread(new ThreadStart(() =>
                {
                // Nothing waits for this thread, and the registration result is not read.
                AccountManager.RegisterDevice(userToken, Xamarin.UrbanAirship.Push.PushManager.Shared().APID, NorriDor.Business.AccountService.DeviceType.Android, Main.appId);
                  
                })).Start();

               
            }

            private void OnSuccessfulLogin(LoginResponse result,string username, bool stayLoggedin)
            {
                if (string.IsNullOrEmpty(result.ErrorMessage))
                {
                    // The token is kept both as the "userToken" cookie and in the saved account
                    // record.
                    CookieManager.SetCookie("userToken", result.Token);

                    var accountInformation = new AccountInformation()
                    {
                        Token = result.Token,
                        IsLoggedin = true,
                        StayLoggedIn = stayLoggedin,
                        Username = username,
                        Id = "1",
                        Lcid = result.Lcid,
                        Version = Main.AppVersion
                    };

                    // The existing record is deleted first, so the save below takes its place
                    // under Id "1".
                    if (DataManager.GetAccount() != null)
                    {
                        DataManager.DeleteAccount(accountInformation.Id);
                    }

                    DataManager.SaveAccount(accountInformation);

                    // Both threads start together, and navigation to the home screen does not wait
                    // for device registration.
                    StartMobilityThread();
                    StartRegisterThread(result.Token);
               
                }
                else
                {
                    var alert = new AlertDialog.Builder(this);
                    alert.SetMessage(result.ErrorMessage);
                    alert.SetCancelable(true);
                    alert.SetNegativeButton("OK", DialogClicked);
                    var alertDialog = alert.Create();
                    alertDialog.Show();
                }

                // Hidden as soon as the login result is handled, so the mobility fetch started
                // above runs with no progress dialog on screen.
                progress.Hide();
            }

    }
}
