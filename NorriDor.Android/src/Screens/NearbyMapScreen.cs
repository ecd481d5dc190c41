/*
 * Builds a tab host of nearby-map screens, with one tab for each mobility service marked for
 * nearby display. OnCreate stores the instance in the static context field and shows a loading
 * dialog. It then calls GetBalance, which reads the stored services on a background thread, or
 * fetches them from BalanceManager when none are stored. GetBalance hands the resulting
 * BalanceResponse to ShowTabs on the UI thread. ShowTabs maps each service name to a nearby screen
 * activity and adds a styled tab for it. It keeps the selected tab bold, stores its tag as the
 * "SubTab" cookie and closes the loading dialog.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using NorriDor.Business;
using NorriDor.Business.BL;
using NorriDor.Business.Managers;
using NorriDor.Business.BalanceService;
using NorriDor.Android;
using System.Linq;
using NorriDor.Database;

namespace NorriDor.Android.Screens
{
	[Activity(Theme = "@style/Theme.Splash", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class NearbyMapScreen : TabActivity
	{
    /// <summary>
    /// Static reference to the most recently created instance, set in OnCreate; a later instance
    /// overwrites it.
    /// </summary>
    public static NearbyMapScreen context;
    public ProgressDialog progress;
    public NearbyMapScreen ()
    {
    }

    protected override void OnCreate (Bundle bundle)
    {
        base.OnCreate (bundle);
        context = this;
        this.SetContentView (NorriDor.Android.Resource.Layout.NearbyMapScreen);
        // Shown before the background load starts and closed at the end of ShowTabs, once the load
        // has finished.
        progress = ProgressDialog.Show (context, string.Empty, Resources.GetText (NorriDor.Android.Resource.String.loading), true);

        GetBalance ();

    }

    protected void GetBalance ()
    {
        // Database and network work runs off the UI thread; only ShowTabs is marshalled back to
        // it.
        Thread thread = new Thread (() => 
        {
            var result = new BalanceResponse ();
            var storedServices = NorriDor.Database.DataManager.GetMobilityServices();
            // The array length follows the stored list. With nothing stored it is a zero-length
            // array, which is replaced further down.
            result.MobilityServices = new NorriDor.Business.BalanceService.MobilityService[storedServices != null ? storedServices.Count : 0];

            var count = 0;
            if (storedServices != null) {
                foreach (var service in storedServices) {
                    result.MobilityServices[count] = new NorriDor.Business.BalanceService.MobilityService();
                    result.MobilityServices[count].Name = service.Name;
                    result.MobilityServices[count].Amount = service.Amount;
                    result.MobilityServices[count].Key = service.Key;
                    result.MobilityServices[count].ShowInNearby = service.ShowInNearby;
                    count++;
                }
            }

            // When nothing is stored, the empty copied result is discarded and the service list
            // comes from BalanceManager instead.
            if(storedServices==null)
            {
                result = BalanceManager.GetBalanceWithoutSaldo();
            }

            // ShowTabs creates views and changes the TabHost, so it has to run on the UI thread.
            RunOnUiThread (() => 
            {
                ShowTabs(result);
            });
        });
        thread.Start ();
    }

    public void ShowTabs(BalanceResponse response)
    {
        var hasNearbyTabs = false;

        // Only services with ShowInNearby set get a tab. Response order gives tab order, so the
        // first matching service becomes tab 0.
        foreach (var mob in response.MobilityServices) 
        {
            if(mob.ShowInNearby)
            {
                var name = mob.Name;
                var key = mob.Key.ToLower();

                TabHost.TabSpec tabSpec;
                Intent newIntent;

                // A name containing "horeca" in any letter case is replaced by the localized
                // horeca text, so the horeca comparison below matches it.
                if(name.ToLower().Contains("horeca"))
                {
                    name = Resources.GetText (NorriDor.Android.Resource.String.horeca);
                }


                // Names are compared with localized resource texts, so a service only gets a tab
                // when its name equals one of them exactly. Only the electric branch also accepts
                // the lowercased key, so key "Electric" matches even when the name differs.
                if(name == Resources.GetText (NorriDor.Android.Resource.String.Tank_Serivce))
                {
                    newIntent = new Intent (this, typeof(NearbyMapTankScreen));
                }
                else if(name == Resources.GetText (NorriDor.Android.Resource.String.Park_Service))
                {
                    newIntent = new Intent (this, typeof(NearbyMapParkScreen));
                }
                else if(name == Resources.GetText (NorriDor.Android.Resource.String.horeca))
                {
                    newIntent = new Intent (this, typeof(NearbyMapMeetingScreen));
                }
                else if(key == "electric" || name == Resources.GetText (NorriDor.Android.Resource.String.Electric_Charging))
                {
                    newIntent = new Intent (this, typeof(NearbyMapElectricScreen));
                }
                else if(name == Resources.GetText (NorriDor.Android.Resource.String.Car_Wash_Service))
                {
                    newIntent = new Intent (this, typeof(NearbyMapCarwashScreen));
                }
                else
                {
                    // An unmatched service gets no tab.
                    continue;
                }

                // Each indicator layout holds a NearbyMapTitle text view, which the styling loops
                // below find again by id.
                View tabview = LayoutInflater.From(TabHost.Context).Inflate(NorriDor.Android.Resource.Drawable.NearbyMapTab, null);
                TextView tv = (TextView)tabview.FindViewById(NorriDor.Android.Resource.Id.NearbyMapTitle);
                tv.Text = name;
                tv.SetTextColor(new Color(45, 45, 45));

                // The tag is the display name; CurrentTabTag returns it, and that value is what
                // goes into the cookie.
                tabSpec = TabHost.NewTabSpec(name);
                tabSpec.SetIndicator(tabview);
                tabSpec.SetContent(newIntent);

                TabHost.AddTab(tabSpec);
                hasNearbyTabs = true;
            }
        }   

        // Selecting tab 0 and reading child 0 need at least one tab, which this flag guarantees.
        if (hasNearbyTabs)
        {
            TabHost.CurrentTab = 0;
            TabHost.Visibility = ViewStates.Visible;

            var typeBold = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaNeueLTPro-Bd.otf");
            var typeLight = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaBQ-Light.otf");

            // Every title is first set to the light typeface and the not-selected colour, and the
            // current tab is then made bold below.
            for (int i = 0; i < TabHost.TabWidget.ChildCount; i++)
            {
                var tempTv = (TextView) TabHost.TabWidget.GetChildAt (i).FindViewById (Resource.Id.NearbyMapTitle);
                tempTv.SetTypeface (typeLight, TypefaceStyle.Normal);
                tempTv.SetTextColor (Resources.GetColor (NorriDor.Android.Resource.Color.nearbyFontColorNotSelected));
            }

            // Stores the selected tab's tag under "SubTab"; the handler below updates it on every
            // tab change.
            CookieManager.SetCookie("SubTab", TabHost.CurrentTabTag);

            TabHost.TabWidget.SetCurrentTab(0);
            var currentView = (TextView) TabHost.TabWidget.GetChildAt(0).FindViewById (Resource.Id.NearbyMapTitle);
            currentView.SetTypeface (typeBold, TypefaceStyle.Normal);

            // On each tab change, all titles go back to light, the new tag is stored and the
            // current title is made bold. Only the typeface is reset here; the text colour is left
            // as it is.
            TabHost.TabChanged += delegate(object sender, TabHost.TabChangeEventArgs args)
            {
                for (int i = 0; i < TabHost.TabWidget.ChildCount; i++)
                {
                    var tempTv = (TextView) TabHost.TabWidget.GetChildAt (i).FindViewById (Resource.Id.NearbyMapTitle);
                    tempTv.SetTypeface (typeLight, TypefaceStyle.Normal);
                }

                CookieManager.SetCookie("SubTab", TabHost.CurrentTabTag);
              
                var currentView1 = (TextView) TabHost.TabWidget.GetChildAt (TabHost.CurrentTab).FindViewById (Resource.Id.NearbyMapTitle);
                currentView1.SetTypeface (typeBold, TypefaceStyle.Normal);
            };
        }
        else
        {
            // With no matching service the tab host is hidden, and no tab handler is attached.
            TabHost.Visibility = ViewStates.Invisible;

        }

        // Dismisses the dialog shown in OnCreate on both branches, including when no tab was added.
        progress.Dismiss ();
                
    }
	}
}
