/*
 * Main menu screen. OnCreate first applies the account's language to the app resources. It then
 * builds the menu labels and icon names from those resources, wires up the menu, logout and info
 * buttons, and loads a page into a WebView. Menu clicks are dispatched by list position to other
 * screens or to a phone call. The Back key steps back through the WebView's history before leaving
 * the activity.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using NorriDor.Android.Adapters;
using NorriDor.Android.Helpers;
using NorriDor.Database;
using NorriDor.Business.BL;
using System.Globalization;
using CookieManager = NorriDor.Business.BL.CookieManager;

namespace NorriDor.Android.Screens
{
    [Activity(Label = "My Activity")]
    public class HomeScreen : BaseScreen
    {
        WebView webView;

        public HomeScreen() : base() { }

        /// <summary>
        /// Picks the display language from the stored account's Lcid as a two-letter code, for
        /// example 1033 gives "en". With no account or an Lcid of 0, the device's default language
        /// is used. The code goes into the "userLcid" cookie and into the resource configuration,
        /// so resource strings read afterwards come in that language.
        /// </summary>
        public void SetLanguage() {

            var account = DataManager.GetAccount();
            var lcid = 0;

            if (account != null)
            {
                lcid = account.Lcid;
            }

            string language = Java.Util.Locale.Default.Language;

            if (lcid != 0)
            {
                CultureInfo ci = new CultureInfo(lcid);
                language = ci.TwoLetterISOLanguageName;
            }

            CookieManager.SetCookie("userLcid", language);

            var locale = new Java.Util.Locale(language);
            var config = new global::Android.Content.Res.Configuration();
            config.Locale = locale;
            var metric = this.Resources.DisplayMetrics;
            this.Resources.UpdateConfiguration(config, metric);

            System.Console.WriteLine("NU DAN?: " + lcid + " en " + this.Resources.GetText(Resource.String.balance));
           
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Must come before SetContentView and the GetText calls below, or the layout and menu
            // labels would be read in the previous language.
            SetLanguage();

            SetContentView(Resource.Layout.HomeScreen);

            var menuItems = new List<string>
                {
                    this.Resources.GetText(Resource.String.balance),
                    this.Resources.GetText(Resource.String.route),
                    this.Resources.GetText(Resource.String.about),
                    this.Resources.GetText(Resource.String.nearby),
                    this.Resources.GetText(Resource.String.callArbo)
                };

            // Each entry is matched by index with the label at the same position in menuItems.
            var menuItemImages = new List<string>
                    {
                        this.Resources.GetText(Resource.String.balance),
                        this.Resources.GetText(Resource.String.route_a_drawable),
                        this.Resources.GetText(Resource.String.about_a_drawable),
                        this.Resources.GetText(Resource.String.nearby_a_drawable),
                        this.Resources.GetText(Resource.String.callarbo_a_drawable),
                    };


                // A sixth Language entry is appended unless the "multiLanguage" cookie is "1";
                // logout resets that cookie to "0".
                if ( CookieManager.GetCookieValue("multiLanguage") != "1")
                {
                menuItems.Add(this.Resources.GetText(Resource.String.Language));
                menuItemImages.Add(this.Resources.GetText(Resource.String.language_a_drawable));
                }

            var listView = FindViewById<ListView>(Resource.Id.homeMenuList);

            var menuadapter = new MenuListAdapter(this, menuItems, menuItemImages);

            var logoutButton = FindViewById<Button>(Resource.Id.homeLogoutButton);
            // Logout replaces the stored account under Id "1" with a record that keeps the
            // username but has an empty token and is marked logged out. It then clears the cookie
            // collection and resets "multiLanguage" to "0".
            logoutButton.Click += (sender, args) =>
            {        
                var accountdb = DataManager.GetAccount();

                var accountdbnew = new AccountInformation()
                {
                    Token = "",
                    IsLoggedin = false,
                    Username = accountdb.Username,
                    Id = "1"
                };

                DataManager.DeleteAccount(accountdbnew.Id);
                DataManager.SaveAccount(accountdbnew);

                CookieManager.collection = null;
                CookieManager.SetCookie("multiLanguage", "0");

                var intent = new Intent(this, typeof(LoginScreen));
                this.StartActivity(intent);
                // Finishing this activity keeps Back on the login screen from returning to the
                // menu.
                Finish();
            };

            var infoButton = FindViewById<Button>(Resource.Id.homeInfoButton);
            infoButton.Click += (sender, args) =>
            {
                var intent = new Intent(this, typeof(InfoScreen));
                this.StartActivity(intent);
            };

            // Positions follow the order of menuItems. Position 5 can be reached only when the
            // sixth entry was appended above.
            listView.ItemClick += (sender, args) =>
            {
                if (args.Position == 0)
                {
                    var intent = new Intent(this, typeof(CreditScreen));
                    this.StartActivity(intent);
                }
                else if (args.Position == 1)
                {
                    var intent = new Intent(this, typeof(RouteScreen));
                    this.StartActivity(intent);
                }
                else if (args.Position == 2)
                {
                    var intent = new Intent(this, typeof(BuurtScreen));
                    this.StartActivity(intent);
                } 
                else if (args.Position == 3)
                {
                    var intent = new Intent(this, typeof(PinScreen));
                    this.StartActivity(intent);
                }
                else if (args.Position == 4)
                {
                    var number = this.Resources.GetText(Resource.String.numberArbo);
                    var url = "tel:" + number.Trim();
                    // ActionCall places the call directly rather than opening the dialer. The
                    // number is a trimmed string resource behind a "tel:" scheme.
                    var intent = new Intent(Intent.ActionCall);
                    intent.SetData(Uri.Parse(url));
                    this.StartActivity(intent);                
                }
                else if (args.Position == 5)
                {
                    var number = this.Resources.GetText(Resource.String.numberGG);
                    var url = "tel:" + number.Trim();
                    var intent = new Intent(Intent.ActionCall);
                    intent.SetData(Uri.Parse(url));
                    this.StartActivity(intent);
                }
            };

            listView.Adapter = menuadapter;

            webView = FindViewById<WebView>(Resource.Id.homeWebViewMarketing);
            webView.Settings.JavaScriptEnabled = true;

            webView.LoadUrl(this.Resources.GetText(Resource.String.HomeWebViewUrl));

            webView.HorizontalScrollBarEnabled = false;
            webView.VerticalScrollBarEnabled = false;

            // Without a client, tapped links would be handed to another app. HelloWebViewClient
            // keeps them in this WebView.
            webView.SetWebViewClient(new HelloWebViewClient());
        }

        public override bool OnKeyDown(global::Android.Views.Keycode keyCode, global::Android.Views.KeyEvent e)
        {
            // Check if the key event was the Back button and if there's history
            if ((keyCode == global::Android.Views.Keycode.Back) && webView.CanGoBack())
            {
                webView.GoBack();
                return true;
            }

            // If it wasn't the Back key or there's no web page history, bubble up to the default
            // system behavior (probably exit the activity)
            return base.OnKeyDown(keyCode, e);
        }

        private class HelloWebViewClient : WebViewClient
        {
            /// <summary>
            /// Loading the URL here and returning true tells the WebView that this code has handled
            /// the navigation.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }
        }

    }
}
