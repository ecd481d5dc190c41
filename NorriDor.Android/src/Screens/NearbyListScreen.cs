/*
 * Hosts the nearby tabs. On creation it shows a loading dialog and loads the mobility services on
 * a background thread. Back on the UI thread, each service marked for nearby display whose name or
 * key matches a branch becomes a tab, with one of the category list screens as its content. The
 * static context field exposes this activity to those list screens, which attach their own loading
 * dialogs to it. The selected tab's tag is stored as the SubTab cookie at start and on every
 * change, and its title is drawn bold while the others use a light face.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using System.Threading;
using NorriDor.Business.Managers;
using NorriDor.Business.NearbyService;
using NorriDor.Android.Adapters;
using Android.Views;
using Android.Widget;
using NorriDor.Business.BL;
using NorriDor.Business.BalanceService;
using NorriDor.Database;
using Android.Graphics;
using System.Diagnostics;

namespace NorriDor.Android.Screens
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class NearbyListScreen : TabActivity
    {
        public string fuelcats;
        public ProgressDialog progress;
        /// <summary>
        /// Set in OnCreate and read by the list screens for their dialogs, so it holds the most
        /// recently created instance.
        /// </summary>
        public static NearbyListScreen context;
        public BalanceResponse response;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Must come before the ProgressDialog.Show below, which passes this field as its
            // context.
            context = this;
            SetContentView(Resource.Layout.NearbyListScreen);

            // Shown before the background load starts and dismissed only at the end of ShowTabs, so
            // every path through ShowTabs must reach that Dismiss call.
            this.progress = ProgressDialog.Show(context, string.Empty, Resources.GetText(Resource.String.screen_message_loading), true);
            GetBalance();
        }

        protected void GetBalance()
        {
            var thread = new Thread(() =>
            {
                // Built from the locally stored services, so no service call is made when storage
                // returns a list.
                var response = new BalanceResponse();
                var mobilityServices = DataManager.GetMobilityServices();

                // The array is sized to the stored count: three stored services give an array of
                // three, filled at indexes 0 to 2. An empty stored list gives an empty array and
                // so no tabs.
                response.MobilityServices = new NorriDor.Business.BalanceService.MobilityService[mobilityServices != null ? mobilityServices.Count : 0];

                Int32 index = 0;
                if (mobilityServices != null)
                {
                    foreach (var item in mobilityServices)
                    {
                        response.MobilityServices[index] = new NorriDor.Business.BalanceService.MobilityService();
                        response.MobilityServices[index].Name = item.Name;
                        response.MobilityServices[index].Amount = item.Amount;
                        response.MobilityServices[index].Key = item.Key;
                        response.MobilityServices[index].ShowInNearby = item.ShowInNearby;
                        index++;
                    }
                }

                // Only a null result from storage falls back to BalanceManager, and that replaces
                // the whole response built above.
                if (mobilityServices == null)
                {
                    response = BalanceManager.GetBalanceWithoutSaldo();
                }

                // Tabs are views, so ShowTabs must run on the UI thread.
                this.RunOnUiThread(() => { ShowTabs(response); });
            });

            thread.Start();
        }

        /// <summary>
        /// Routes each visible service to its list screen by comparing the display name against
        /// localized labels, so a name that matches no label gets no tab. Tab tags are the display
        /// names, so two services with the same name share a tag.
        /// </summary>
        public void ShowTabs(BalanceResponse response)
        {
            var mobilityServices =  response.MobilityServices;
            var active = false;
            // A service becomes a tab only when ShowInNearby is set and its name or key matches
            // one of the branches below; the first matching branch wins.
            foreach (var mobilityService in mobilityServices)
            {
                if (mobilityService.ShowInNearby)
                {
                    var mobilityServiceName = mobilityService.Name;
                    var mobilityServiceKey = mobilityService.Key.ToLower();
                    // Any name containing horeca, in any letter case, is replaced by the
                    // parklabel_eetdrinken text. That text then selects the meeting screen and
                    // also becomes the tab title.
                    if (mobilityServiceName.ToLower().Contains("horeca"))
                    {
                        mobilityServiceName = Resources.GetText(Resource.String.parklabel_eetdrinken);
                    }
                    Intent nextScreen;
                    if (mobilityServiceName == Resources.GetText(Resource.String.parklabel_tanken))
                    {
                        nextScreen = new Intent(this, typeof(NearbyListTankScreen));
                    }
                    else if (mobilityServiceName == Resources.GetText(Resource.String.title_item_park))
                    {
                        nextScreen = new Intent(this, typeof(NearbyListParkScreen));
                    }
                    else if (mobilityServiceName == Resources.GetText(Resource.String.parklabel_eetdrinken))
                    {
                        nextScreen = new Intent(this, typeof(NearbyListMeetingScreen));
                    }
                    else if (mobilityServiceKey == "electric" || mobilityServiceName == Resources.GetText(Resource.String.mobility_stroom))
                    {
                        nextScreen = new Intent(this, typeof(NearbyListElectricScreen));
                    }
                    else if (mobilityServiceName == Resources.GetText(Resource.String.label_wassen))
                    {
                        nextScreen = new Intent(this, typeof(NearbyListCarwashScreen));
                    }
                    else
                    {
                        continue;
                    }

                    var inflater = LayoutInflater.From(TabHost.Context);

                    // Each indicator is a fresh tab_box view whose textTitle holds the label; the
                    // loops below find every title by that id.
                    var layout = inflater.Inflate(Resource.Drawable.tab_box, null);
                    var title = (TextView)layout.FindViewById(Resource.Id.textTitle);
                    title.Text = mobilityServiceName;
                    // The loop after all tabs are added sets every title's color again, to
                    // whitish.
                    title.SetTextColor(new Color(45, 45, 45));

                    var tabSpec = TabHost.NewTabSpec(mobilityServiceName);
                    tabSpec.SetIndicator(layout);
                    // The tab host starts the list screen activity from this intent as the tab's
                    // content.
                    tabSpec.SetContent(nextScreen);
                    TabHost.AddTab(tabSpec);
                    active = true;
                }
            }

            // When no tab was added, the tab host is hidden instead of being left empty.
            if (active)
            {
                var typeBold = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaNeueLTPro-Bd.otf");
                var typeLight = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaBQ-Light.otf");
                TextView textView;
                for (var i = 0; i < TabHost.TabWidget.ChildCount; i++)
                {
                    textView = (TextView)TabHost.TabWidget.GetChildAt(i).FindViewById(Resource.Id.textTitle);
                    textView.SetTypeface(typeLight, TypefaceStyle.Normal);
                    textView.SetTextColor(Resources.GetColor(Resource.Color.whitish));
                }

                // The first tab added is current at this point, so SubTab starts out as its tag.
                NorriDor.Business.BL.CookieManager.SetCookie("SubTab", TabHost.CurrentTabTag);
                TabHost.TabWidget.SetCurrentTab(0);
                textView = (TextView)TabHost.TabWidget.GetChildAt(0).FindViewById(Resource.Id.textTitle);
                textView.SetTypeface(typeBold, TypefaceStyle.Normal);

                // On every change all titles are reset to the light face, the new tab's tag is
                // stored as SubTab, and only the newly current title is made bold.
                TabHost.TabChanged += (sender, args) =>
                {
                    for (var i = 0; i < TabHost.TabWidget.ChildCount; i++)
                    {
                        textView = (TextView)TabHost.TabWidget.GetChildAt(i).FindViewById(Resource.Id.textTitle);
                        textView.SetTypeface(typeLight, TypefaceStyle.Normal);
                    }
                    NorriDor.Business.BL.CookieManager.SetCookie("SubTab", TabHost.CurrentTabTag);
                    textView = (TextView)TabHost.TabWidget.GetChildAt(TabHost.CurrentTab).FindViewById(Resource.Id.textTitle);
                    textView.SetTypeface(typeBold, TypefaceStyle.Normal);
                };

            }
            else
            {
                TabHost.Visibility = ViewStates.Invisible;
            }

            // Reached with or without tabs, closing the dialog opened in OnCreate.
            this.progress.Dismiss();
        }
    }
}
