/*
 * Provides the behaviour shared by the screens that inherit it. It applies the account's language
 * to the resources, watches connectivity through a receiver, picks a location provider and keeps a
 * current location, and sends the user back to login after a long absence. OnCreate registers the
 * receiver, looks up the location and sets the language. OnResume sets up the location again,
 * re-registers the receiver, starts location updates, runs the PopulateTable hook and checks the
 * time away. OnPause records the time and stops the receiver and the updates. LastActivity and
 * IsInBackground carry state from OnPause to OnResume.
 */
using System;
using NorriDor.Database;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;
using Android.Content.PM;
using System.Globalization;
using Android.Net;
using NorriDor.Business.Core;
using NorriDor.Business.BL;
using Android.Locations;
using NorriDor.DL;

namespace NorriDor.Android.Screens
{
    /// <summary>
    /// Orientation is locked to portrait. Because Orientation is listed under ConfigurationChanges,
    /// Android calls OnConfigurationChanged instead of recreating the activity, and that is where
    /// the language is applied again.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges=ConfigChanges.Orientation)]
    public class BaseScreen : Activity, ILocationListener
    {
        private int resumed;
        private int stopped;

        /// <summary>
        /// Loading dialog shared by the screen; ShowProgressBar creates it once and reuses it
        /// afterwards.
        /// </summary>
        public ProgressDialog progress;
        public global::Android.App.Activity currentActivity;
        /// <summary>
        /// One receiver instance per screen; OnCreate and every OnResume register it again, and
        /// OnPause unregisters it.
        /// </summary>
        private ConnectionHandler handler = new ConnectionHandler();

        public bool IsInLoginScreen;
        public bool IsInBackground;
        /// <summary>
        /// Set in OnCreate, in OnPause and at the end of OnResume; OnResume compares it with the
        /// clock to decide whether the login screen is needed.
        /// </summary>
        public DateTime LastActivity;


        #region Location

        /// <summary>
        /// Chosen from the active network in InitializeLocationManager and never cleared. When no
        /// network is connected it keeps the provider from the previous call, or stays null on the
        /// first call.
        /// </summary>
        string _locationProvider;
        public Location CurrentLocation;
        LocationManager _locationManager;

        #endregion
        
        /// <summary>
        /// The dialog is built only on the first call, bound to the context passed at that time;
        /// later calls reuse it even when given another activity. Hide followed by Show brings it
        /// up whether or not it was already visible.
        /// </summary>
        public void ShowProgressBar(global::Android.App.Activity context)
        {
            if(progress == null)
            {
                progress = ProgressDialog.Show(context, string.Empty, Resources.GetText(Resource.String.Loading), true);
            }
            progress.Hide();
            progress.Show();
        }
        public void DialogClicked(object sender, DialogClickEventArgs args)
        { }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            SetLanguage();
        }

        /// <summary>
        /// Applies the account's language without the device fallback that SetLanguage has: with no
        /// account, or an LCID of 0, the cookie and resources are left as they were. There is no
        /// try/catch here, so an LCID that CultureInfo rejects throws CultureNotFoundException to
        /// the caller.
        /// </summary>
        public void SetLocale()
        {
            // Change the locale
            Configuration configuration = new Configuration();

            //Landcode ophalen
            AccountInformation account = DataManager.GetAccount();
            int lcid = 0;
            if (account != null)
            {
                lcid = account.Lcid;
            }

            if (lcid != 0)
            {
                // CultureInfo turns the Windows LCID into a culture. For example, 1033 gives
                // en-US, whose two-letter name "en" becomes both the cookie value and the Java
                // Locale.
                CultureInfo ci = new CultureInfo(lcid);
                CookieManager.SetCookie("userLcid", ci.TwoLetterISOLanguageName);
                Locale locale = new Locale(ci.TwoLetterISOLanguageName);
                configuration.Locale = locale;
                var metrics = Resources.DisplayMetrics;
                Resources.UpdateConfiguration(configuration, metrics);
            }
        }

        /// <summary>
        /// LastActivity is set here so that the first OnResume, which follows, measures from
        /// creation time; IsInBackground is still false then, so that resume never redirects.
        /// </summary>
        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            currentActivity = this;
            LastActivity = DateTime.Now;

            var outFilter = new IntentFilter("android.net.conn.CONNECTIVITY_CHANGE");
            RegisterReceiver(handler, outFilter);

            InitializeLocationManager();

            base.OnCreate(bundle);
            SetLanguage();

            RequestedOrientation = ScreenOrientation.Portrait;
        }

        public override void OnContentChanged()
        {
            SetLanguage();
            System.Console.WriteLine("OnContentChanged");
            base.OnContentChanged();
        }

        /// <summary>
        /// Takes the language from the account LCID when it is non-zero, and otherwise from the
        /// device's default locale. It writes that language to the userLcid cookie and updates the
        /// resources' configuration. Any failure, such as an LCID that CultureInfo rejects, is
        /// shown in an alert prefixed with SetLanguage and is not thrown.
        /// </summary>
        public void SetLanguage()
        {
            try
            {
                //Landcode ophalen
                AccountInformation account = DataManager.GetAccount();
                int lcid = 0;
                if (account != null)
                {
                    lcid = account.Lcid;
                }

                var systemLanguage = Java.Util.Locale.Default.Language;

                if (lcid != 0)
                {
                    CultureInfo ci = new CultureInfo(lcid);
                    systemLanguage = ci.TwoLetterISOLanguageName;
                }

                CookieManager.SetCookie("userLcid", systemLanguage);
                Locale locale = new Locale(systemLanguage);
                var conf = new Configuration();
                conf.Locale = locale;
                var metrics = Resources.DisplayMetrics;
                Resources.UpdateConfiguration(conf, metrics);
            }
            catch (Exception ex)
            {
                // Something went wrong
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("SetLanguage: " + ex.Message);
                builder.SetCancelable(true);
                builder.SetNegativeButton("OK", DialogClicked);
                AlertDialog alert = builder.Create();
                alert.Show();
            }
        }

        /// <summary>
        /// InitializeLocationManager runs first because it picks the _locationProvider that updates
        /// are then requested for. PopulateTable runs before the away-time check, so it still runs
        /// when the login screen is about to start.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                //Force location provider
                InitializeLocationManager();

                //Force connectionhandler
                var outFilter = new IntentFilter("android.net.conn.CONNECTIVITY_CHANGE");
                RegisterReceiver(handler, outFilter);

                //Set the location accurance
                if (!string.IsNullOrEmpty(_locationProvider))
                {
                    // A minimum time of zero and a minimum distance of zero ask for every update
                    // the provider produces; updates go to OnLocationChanged until OnPause removes
                    // them.
                    _locationManager.RequestLocationUpdates(_locationProvider, 0, 0, this);
                }

                PopulateTable();

                var acc = DataManager.GetAccount();
                // Restores the userToken cookie from the stored account only when the cookie is
                // empty, so an existing token is left as it is.
                if (acc != null && string.IsNullOrEmpty(CookieManager.GetCookieValue("userToken")))
                {
                    CookieManager.SetCookie("userToken", acc.Token);
                }

                if (acc != null && !acc.StayLoggedIn)
                {
                    // Redirects only when the screen was paused and more than 60 seconds have
                    // passed since OnPause. Example: with StayLoggedIn false, a resume 90 seconds
                    // after the pause finds LastActivity earlier than now minus 60 seconds, so
                    // LoginScreen starts; a resume after 30 seconds does nothing. An exception
                    // anywhere in this block skips the reset of the two fields below.
                    if (this.LastActivity < DateTime.Now.AddSeconds(-60) && IsInBackground)
                    {
                        StartActivity(typeof(LoginScreen));
                    }
                }

                IsInBackground = false;
                LastActivity = DateTime.Now;

            }
            catch (Exception ex)
            {
                // Something went wrong
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("OnResume: " + ex.Message);
                builder.SetCancelable(true);
                builder.SetNegativeButton("OK", DialogClicked);
                AlertDialog alert = builder.Create();
                alert.Show();
            }

        }

        /// <summary>
        /// The timestamp set here is what OnResume measures the away time from. The connectivity
        /// receiver and the location updates stop here; OnResume starts them again.
        /// </summary>
        protected override void OnPause()
        {
            LastActivity = DateTime.Now;
            IsInBackground = true;
            UnregisterReceiver(handler);
            if (_locationManager != null)
            {
                _locationManager.RemoveUpdates(this);
            }
            base.OnPause();
        }

        /// <summary>
        /// Hook that subclasses override to load their data on every resume.
        /// </summary>
        protected virtual void PopulateTable()
        {

        }

        /// <summary>
        /// Walks the view tree depth-first and gives every TextView the bold font asset, including
        /// subclasses such as Button and EditText. A ViewGroup with no children falls through to
        /// the TextView check, fails it, and is skipped. A new Typeface is created from the asset
        /// for each text view.
        /// </summary>
        public void SetAllTypeface(View view)
        {
            if (view is ViewGroup && ((ViewGroup)view).ChildCount != 0)
            {
                for (int i = 0; i < ((ViewGroup)view).ChildCount; i++)
                {
                    SetAllTypeface(((ViewGroup)view).GetChildAt(i));
                }
            }
            else if (view is TextView)
            {
                var font = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaNeueLTPro-Bd.otf");
                ((TextView)view).SetTypeface(font, TypefaceStyle.Normal);
            }
        }

        #region Location

        /// <summary>
        /// Uses the network provider when Wi-Fi is connected and GPS when only mobile data is, then
        /// takes that provider's last known fix. Without a fix it falls back to the location cached
        /// in the database. With a fix it saves it as record "1", deleting any earlier record
        /// first. Errors are shown in an alert and written to the console.
        /// </summary>
        public void InitializeLocationManager()
        {
            try
            {

                var connectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                //Wifi
                NetworkInfo networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi);
                if (networkInfo != null && networkInfo.IsConnected)
                {
                    _locationProvider = LocationManager.NetworkProvider;
                }
                else
                {
                    //GPS
                    networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
                    if (networkInfo != null && networkInfo.IsConnected)
                    {
                        _locationProvider = LocationManager.GpsProvider;
                    }
                }

                _locationManager = (LocationManager)GetSystemService(global::Android.Content.Context.LocationService);

                if (!string.IsNullOrEmpty(_locationProvider))
                {
                    CurrentLocation = _locationManager.GetLastKnownLocation(_locationProvider);
                }
               
                // When no provider was chosen, CurrentLocation keeps its earlier value, so a fix
                // from a previous call takes the else branch and is saved again.
                if (CurrentLocation == null)
                {
                    var cachedLocation = MwcDatabase.GetCachedLocation();

                    if (cachedLocation != null)
                    {
                        // The fallback Location gets an empty provider name and carries only the
                        // cached latitude and longitude.
                        CurrentLocation = new Location(string.Empty);
                        CurrentLocation.Latitude = cachedLocation.Lat;
                        CurrentLocation.Longitude = cachedLocation.Lon;
                    }
                }
                else
                {
                    var customLocation = new CustomLocation()
                    {
                        Id = "1",
                        Lat = CurrentLocation.Latitude,
                        Lon = CurrentLocation.Longitude
                    };

                    if (NorriDor.Database.DataManager.GetCachedLocation() != null)
                    {
                        NorriDor.DL.MwcDatabase.DeleteLocation("1");
                    }

                    NorriDor.DL.MwcDatabase.SaveItem<CustomLocation>(customLocation);

                }

               
            }
            catch (Exception ex)
            {
                // Something went wrong
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("InitializeLocationManager: " + ex.Message);
                builder.SetCancelable(true);
                builder.SetNegativeButton("OK", DialogClicked);
                AlertDialog alert = builder.Create();
                alert.Show();

                System.Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// Replaces the location whatever the accuracy; updates arrive only between
        /// RequestLocationUpdates in OnResume and RemoveUpdates in OnPause.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            CurrentLocation = location;
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }

        #endregion

    }
}
