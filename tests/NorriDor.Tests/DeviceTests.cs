using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidStandIn;
using NorriDor.Android.Screens;
using NorriDor.Business.BL;
using NorriDor.Business.Managers;
using NorriDor.Database;
using NorriDor.DL;
using Xamarin.UrbanAirship.Push;
using Xunit;

namespace NorriDor.Tests
{
    /// <summary>
    /// The jobs of the app, driven on the device with the commands a person types, against the
    /// services stand-in.
    /// </summary>
    [Collection("services")]
    public class DeviceTests : IDisposable
    {
        private static readonly string AppPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NorriDor.Android.dll");
        private readonly ServicesFixture services;
        private Device device;
        private int firstCall;

        public DeviceTests(ServicesFixture services)
        {
            this.services = services;
        }

        public void Dispose()
        {
            if (device != null) device.Dispose();
        }

        /// <summary>Empties the store, then starts the app on a fresh device after the given device settings.</summary>
        private void Boot(params string[] settings)
        {
            // Tests share one store, so the account with id "1", the cached services, fuel
            // categories and location are removed before each run. A stored account could
            // otherwise skip the login screen.
            DataManager.DeleteAccount("1");
            DataManager.DeleteMobilityServices();
            DataManager.DeleteFuelCats();
            MwcDatabase.DeleteLocation("1");
            // The services fixture is shared by the whole collection, so its log keeps growing
            // across tests. Recording its length here lets Calls see only this test's calls. It is
            // read under the same lock on the log that Calls takes.
            lock (services.Server.Log) firstCall = services.Server.Log.Count;
            Restart(settings);
        }

        /// <summary>Starts the app again on what is stored, as after its process ended.</summary>
        private void Restart(params string[] settings)
        {
            // Disposing the old device first leaves one app running, as after a process end.
            if (device != null) device.Dispose();
            // CookieManager.collection and the current search location are static, so they outlive
            // a disposed device. Clearing them makes a restart start from the store alone;
            // otherwise cookies such as userToken and userLcid, or a place picked earlier, would
            // carry over.
            CookieManager.collection = null;
            SearchLocationManager.Instance.currentSearchLocation = null;
            device = new Device(AppPath);
            // Settings run before Boot so that conditions such as "location off" already hold on
            // the first screen.
            Do(settings);
            device.Boot();
            Assert.Null(device.LastCrash);
        }

        /// <summary>Logs in on the login screen (booting first when no device runs).</summary>
        private void LogIn(string username = "jan", string password = "geheim", bool stay = false)
        {
            // LogIn boots only when no device runs, so tests may boot with settings first.
            if (device == null) Boot();
            Do("type loginUsername " + username, "type loginPassword " + password);
            if (stay) Do("check loginStayLoggedin");
            Do("tap loginButton");
        }

        private void Do(params string[] commands)
        {
            foreach (var command in commands)
            {
                var screen = device.Run(command);
                // A command fails the test when the device answers with an error, is still busy,
                // or has crashed. The message carries the command and the printed screen.
                Assert.False(screen.StartsWith("error:") || screen.StartsWith("(still busy") || device.LastCrash != null, command + "\n" + screen);
            }
        }

        private string Text(string id)
        {
            return device.FindView<TextView>(id).Text;
        }

        /// <summary>The screen as the device prints it, a trimmed line each.</summary>
        private List<string> Lines()
        {
            return device.Screen().Split('\n').Select(l => l.Trim()).ToList();
        }

        private AlertDialog Alert()
        {
            // A ProgressDialog is also an AlertDialog, so it is skipped here so that a spinner
            // still showing is not taken for the message. LastOrDefault picks the newest alert.
            var alert = device.Dialogs.OfType<AlertDialog>().LastOrDefault(d => !(d is ProgressDialog));
            Assert.NotNull(alert);
            return alert;
        }

        /// <summary>The service calls since the last Boot.</summary>
        private List<string> Calls()
        {
            lock (services.Server.Log) return services.Server.Log.Skip(firstCall).ToList();
        }

        [Fact]
        public void StartSendsAppOpenEnablesPushAndOpensLogin()
        {
            Boot();
            // Exactly one analytics hit is sent at start, and push registration has produced an
            // APID by then.
            Assert.IsType<LoginScreen>(device.Top);
            var hit = Assert.Single(device.AnalyticsHits);
            Assert.Equal("App open", hit["&ea"]);
            Assert.Equal("Simple Event", hit["&ec"]);
            Assert.False(string.IsNullOrEmpty(PushManager.Shared().APID));
        }

        [Fact]
        public void OnlyAStoredAccountThatStaysLoggedInWithThisVersionSkipsLogin()
        {
            LogIn(stay: true);
            Restart();
            Assert.IsType<HomeScreen>(device.Top);

            var account = DataManager.GetAccount();
            // A stored version other than the app's makes the stored account not count. Deleting
            // id "1" before saving replaces the record rather than adding a second one.
            account.Version = "0";
            DataManager.DeleteAccount("1");
            DataManager.SaveAccount(account);
            Restart();
            Assert.IsType<LoginScreen>(device.Top);

            // Logging in without "stay" must bring the login screen back after a restart.
            LogIn();
            Restart();
            Assert.IsType<LoginScreen>(device.Top);
        }

        [Fact]
        public void LoginChecksFieldsStoresAccountCachesServicesRegistersDeviceAndOpensHome()
        {
            Boot();
            Do("tap loginButton");
            Assert.IsType<LoginScreen>(device.Top);
            Assert.Equal("Dit veld is verplicht", device.FindView<TextView>("loginUsername").Error);
            Assert.Equal("Dit veld is verplicht", device.FindView<TextView>("loginPassword").Error);

            LogIn();
            Assert.IsType<HomeScreen>(device.Top);
            var account = DataManager.GetAccount();
            Assert.Equal("jan", account.Username);
            Assert.False(string.IsNullOrEmpty(account.Token));
            Assert.Equal(6, DataManager.GetMobilityServices().Count);
            Assert.Equal("FuelA;FuelC", DataManager.GetFuelCats().FuelCats);
            Assert.Contains("Account.RegisterDevice jan apid=" + PushManager.Shared().APID + " type=Android app=NorriDor", Calls());
        }

        [Fact]
        public void WrongPasswordShowsTheServiceMessage()
        {
            LogIn("jan", "fout");
            Assert.IsType<LoginScreen>(device.Top);
            Assert.Equal("Gebruikersnaam of wachtwoord onjuist.", Alert().Message);
            Assert.Null(DataManager.GetAccount());
        }

        [Fact]
        public void HomeCallsWalksTheMarketingHistoryAndOpensInfo()
        {
            LogIn();
            Assert.Equal(6, device.FindView<ListView>("homeMenuList").Adapter.Count);
            // Menu items 4 and 5 are phone numbers that open outside the app as tel: links.
            Do("item homeMenuList 4", "item homeMenuList 5");
            Assert.Equal(new[] { "tel:0201234567", "tel:0207654321" }, device.OpenedOutside);

            var web = device.FindView<WebView>("homeWebViewMarketing");
            Assert.Equal("http://www.example.com/app/marketing", web.Url);
            Do("link http://www.example.com/app/offer");
            Assert.Equal("http://www.example.com/app/offer", web.Url);
            // Back first steps through the web view's history, so Home stays on top.
            Do("back");
            Assert.IsType<HomeScreen>(device.Top);
            Assert.Equal("http://www.example.com/app/marketing", web.Url);

            Do("tap homeInfoButton");
            Assert.IsType<InfoScreen>(device.Top);
            Assert.Equal("Versie 1", Text("version"));
        }

        [Fact]
        public void LogoutKeepsTheUserNameClearsTheTokenAndOpensLogin()
        {
            LogIn();
            Do("tap homeLogoutButton");
            Assert.IsType<LoginScreen>(device.Top);
            var account = DataManager.GetAccount();
            Assert.Equal("jan", account.Username);
            Assert.Equal(string.Empty, account.Token);
            Assert.Equal(string.Empty, CookieManager.GetCookieValue("userToken"));
            Do("back");
            // After logging out nothing lies under the login screen, so back closes the app.
            Assert.Null(device.Top);
        }

        [Fact]
        public void BalanceShowsTheAmountAndTheServices()
        {
            LogIn();
            Do("item homeMenuList 0");
            Assert.IsType<CreditScreen>(device.Top);
            Assert.Equal("€ 12,50", Text("balanceAmountTextView"));
            // The no-plan layout stays hidden for a user with services. For a user without them it
            // shows and the list gets no adapter.
            Assert.Equal(ViewStates.Gone, device.FindView("servicesLayout").Visibility);
            Assert.Equal(6, device.FindView<ListView>("saldoView").Adapter.Count);
            var screen = device.Screen();
            Assert.Contains("[1] Parkeren | € 25", screen);
            Assert.Contains("[5] Openbaar vervoer | € 50", screen);
        }

        [Fact]
        public void UserWithoutServicesGetsTheNoPlanLayout()
        {
            LogIn("piet", "welkom");
            Do("item homeMenuList 0");
            Assert.Equal("€ 0,00", Text("balanceAmountTextView"));
            Assert.Equal(ViewStates.Visible, device.FindView("servicesLayout").Visibility);
            Assert.Null(device.FindView<ListView>("saldoView").Adapter);
        }

        [Fact]
        public void BalanceRefusedByTheServiceShowsItsMessage()
        {
            Boot();
            DataManager.SaveAccount(new AccountInformation { Id = "1", Token = "expired", IsLoggedin = true, StayLoggedIn = true, Username = "jan", Lcid = 1043, Version = NorriDor.Android.Main.AppVersion });
            Restart();
            Do("item homeMenuList 0");
            Assert.IsType<CreditScreen>(device.Top);
            Assert.Equal("Sessie verlopen, log opnieuw in.", Alert().Message);
        }

        // The PIN error path shows a progress dialog that never hides, so the device waits 15 s there.
        [Fact]
        public void PinShowsThePageFromTheService()
        {
            LogIn();
            Do("item homeMenuList 3");
            Assert.IsType<PinScreen>(device.Top);
            Assert.Equal("http://pin.example/request?card=6299440012345678", device.FindView<WebView>("PinWebView").Url);
        }

        [Fact]
        public void RouteOpensDirectionsFromHereOrAnAddressAndThePlannerTab()
        {
            LogIn();
            Do("item homeMenuList 1");
            Assert.IsType<RouteMapScreen>(device.Current);
            // The first route is walked from the current location (dirflg=w). The second is driven
            // from a typed address (dirflg=d). Both go to the same geocoded destination.
            Do("tap route_walking_button", "tap route_from_button", "type route_address_to Utrecht", "tap route_button_confirm");
            Assert.Equal("Huidige locatie", Text("route_address_from"));
            Do("tap route_car_button", "type route_address_from Damrak", "tap route_button_confirm");
            Assert.Equal(new[]
            {
                "http://maps.google.com/maps?saddr=52.3676,4.9041&daddr=52.0907,5.1214&dirflg=w",
                "http://maps.google.com/maps?saddr=52.3749,4.8966&daddr=52.0907,5.1214&dirflg=d"
            }, device.OpenedOutside);

            // Leaving and reopening the planner tab must bring it back with no dialog left over.
            Do("tab Openbaar vervoer", "tab Auto of lopen", "tab Openbaar vervoer");
            Assert.IsType<Route9292OVScreen>(device.Current);
            Assert.Equal("http://m.ns.nl/planner.action?lang=nl", device.FindView<WebView>("RouteWebView").Url);
            Assert.Empty(device.Dialogs);
        }

        [Fact]
        public void RouteWithAnEmptyFieldOrWithoutTheGeocoderShowsTheMessage()
        {
            LogIn();
            Do("item homeMenuList 1", "type route_address_to Utrecht", "tap route_button_confirm");
            Assert.Equal("Vul beide velden in", Alert().Message);
            Do("back", "type route_address_from Damrak");
            var services = Environment.GetEnvironmentVariable("NORRIDOR_SERVICES");
            Environment.SetEnvironmentVariable("NORRIDOR_SERVICES", "http://127.0.0.1:1/");
            try { Do("tap route_button_confirm"); }
            finally { Environment.SetEnvironmentVariable("NORRIDOR_SERVICES", services); }
            Assert.Equal("Geen verbinding met de server", Alert().Message);
            Assert.Empty(device.OpenedOutside);
        }

        [Fact]
        public void WithoutALocationTheCurrentLocationButtonIsDisabled()
        {
            Boot("location off");
            LogIn();
            Do("item homeMenuList 1");
            Assert.False(device.FindView("route_from_button").Enabled);
            Assert.Equal("Uw locatie is niet gevonden", Alert().Message);
        }

        [Fact]
        public void ArrivaAndFlightScreensStartFromTheSystem()
        {
            LogIn();
            Do("start RouteArrivaScreen");
            Assert.IsType<RouteArrivaScreen>(device.Top);
            Assert.Equal("http://mobiel.arriva.nl/976/", device.FindView<WebView>("RouteWebView").Url);
            Assert.Empty(device.Dialogs);
            Do("start RouteVluchtenScreen");
            Assert.IsType<RouteVluchtenScreen>(device.Top);
            Do("back");
            Assert.IsType<RouteArrivaScreen>(device.Top);
            Assert.Empty(device.Dialogs);
        }

        [Fact]
        public void FlightsFromAndToPickedThenSearchShowsTheDepartures()
        {
            LogIn();
            Do("start RouteVluchtenScreen");
            Assert.Equal(8, device.FindView<ListView>("routes_listview").Adapter.Count);
            Assert.Contains("[0] Amsterdam Schiphol", Lines());
            // Typing filters the eight airports down to one.
            Do("type route_address_from schip");
            Assert.Equal(1, device.FindView<ListView>("routes_listview").Adapter.Count);
            Do("item routes_listview 0", "tap route_address_to", "type route_address_to london", "item routes_listview 0");
            Assert.Equal("Amsterdam Schiphol", Text("route_address_from"));
            Assert.Equal("London Heathrow", Text("route_address_to"));

            Do("tap button_search");
            Assert.IsType<FlightScreen>(device.Top);
            Assert.Equal(3, device.FindView<ListView>("listView").Adapter.Count);
            Assert.Contains("[0] British Airways | Delayed - 15-12-2026 07:10 | London Heathrow", Lines());
        }

        [Fact]
        public void NearbyHasListAndMapTabsTheLocationCaptionAndReloadsAtMyLocation()
        {
            LogIn();
            Do("item homeMenuList 2");
            Assert.IsType<BuurtScreen>(device.Top);
            Assert.Contains("tabs: [*Lijst] [Kaart]", Lines());
            Assert.Equal("Onbekende locatie", Text("buttonsearchlocation"));
            Do("location 52.09 5.12", "tap btnMyLocation");
            Assert.Contains(Calls(), c => c.StartsWith("Nearby.GetPartners jan at 52.09,5.12 "));
        }

        [Fact]
        public void SearchLocationOfThreeLettersSetsTheCentreAndItsName()
        {
            LogIn();
            Do("item homeMenuList 2", "tap buttonsearchlocation");
            Assert.IsType<SearchLocationScreen>(device.Top);
            // With two letters no geocode call is made, which the assertion at the end checks. The
            // search starts at three letters.
            Do("type searchLocationEditText Ut");
            Assert.Equal(1, device.FindView<ListView>("searchLocationListView").Adapter.Count);
            Do("type searchLocationEditText Utr");
            Assert.Equal(2, device.FindView<ListView>("searchLocationListView").Adapter.Count);
            Do("item searchLocationListView 1");
            Assert.IsType<BuurtScreen>(device.Top);
            Assert.StartsWith("Stationsplein", Text("buttonsearchlocation"));
            Assert.Contains("[0] [ExtraPlusSmall] | Tango Utrecht | 1.64 km", Lines());
            Assert.DoesNotContain(Calls(), c => c.StartsWith("Geocode 'Ut'"));
        }

        [Fact]
        public void NearbyListHasATabPerServiceAndARowOpensDetailsThatNavigate()
        {
            LogIn();
            Do("item homeMenuList 2");
            Assert.Contains("tabs: [*Tanken] [Parkeren] [Horeca] [Elektrisch laden] [Autowassen]", Lines());
            Assert.IsType<NearbyListTankScreen>(device.Current);
            Assert.Contains("[0] [ExtraPlusSmall] | Shell Prins Hendrikkade | 1.18 km", Lines());
            Assert.Contains("[1] [DieselSmall] | Esso Amstelveenseweg | 4.56 km", Lines());
            foreach (var tab in new[]
            {
                Tuple.Create("Parkeren", typeof(NearbyListParkScreen), "Q-Park De Bijenkorf"),
                Tuple.Create("Horeca", typeof(NearbyListMeetingScreen), "Cafe de Jaren"),
                Tuple.Create("Elektrisch laden", typeof(NearbyListElectricScreen), "Laadplein Stadhouderskade"),
                Tuple.Create("Autowassen", typeof(NearbyListCarwashScreen), "Autowasserette Sloterdijk")
            })
            {
                Do("tab " + tab.Item1);
                Assert.IsType(tab.Item2, device.Current);
                Assert.Contains("[0] " + tab.Item3 + " | ", device.Screen());
            }

            Do("tab Tanken", "item listView1 0");
            Assert.IsType<PartnerDetailsScreen>(device.Top);
            Assert.Equal("Shell Prins Hendrikkade", Text("NearbyPartnerDetailsName"));
            Assert.Equal("Prins Hendrikkade 20", Text("NearbyPartnerDetailsStreet"));
            Assert.Equal("1012 TL Amsterdam", Text("NearbyPartnerDetailsZipcodeCity"));
            Assert.Equal("Ma-zo 00:00-24:00", Text("NearbyPartnerDetailsRemark1"));
            Assert.Equal("Shop aanwezig", Text("NearbyPartnerDetailsRemark2"));
            Do("tap NearbyPartnerDetailsNavigate");
            // Navigating opens exactly one outside link, from the device's location to the
            // partner.
            Assert.Equal("http://maps.google.com/maps?saddr=52.3676,4.9041&daddr=52.3779,4.9000", Assert.Single(device.OpenedOutside));
        }

        [Fact]
        public void NearbyListFarFromAnyPartnerShowsTheNoResultText()
        {
            Boot("location 40.4 -3.7");
            LogIn();
            Do("item homeMenuList 2");
            Assert.Equal("Geen partners in de buurt gevonden", Text("textError"));
            Assert.Equal(ViewStates.Visible, device.FindView("textError").Visibility);
            Assert.NotEqual(ViewStates.Visible, device.FindView("listView1").Visibility);

            // A reload that finds nothing after one that found partners.
            Do("location 52.37 4.9", "tab Autowassen", "location 40.4 -3.7", "background 1");
            Assert.Equal("Geen autowasstraten in de buurt gevonden", Text("error"));
            Assert.Equal(ViewStates.Visible, device.FindView("error").Visibility);
            Assert.NotEqual(ViewStates.Visible, device.FindView("partnerListView").Visibility);
        }

        [Fact]
        public void ARowOrMarkerOpensThePartnerShownAfterAReloadFails()
        {
            LogIn();
            Do("item homeMenuList 2");
            // The token is kept so it can be put back before opening the map. The map then loads
            // once with partners before its own reload fails.
            var token = CookieManager.GetCookieValue("userToken");
            CookieManager.SetCookie("userToken", "expired");
            Do("background 1");
            Assert.Equal("Sessie verlopen, log opnieuw in.", Alert().Message);
            // After the failed reload the list still holds the earlier partners, so row 1 opens
            // them.
            Do("dialog OK", "item listView1 1");
            Assert.Equal("Esso Amstelveenseweg", Text("NearbyPartnerDetailsName"));

            CookieManager.SetCookie("userToken", token);
            Do("back", "tab Kaart");
            CookieManager.SetCookie("userToken", "expired");
            Do("background 1", "dialog OK", "marker 1", "infowindow 1");
            Assert.IsType<PartnerDetailsScreen>(device.Top);
            Assert.Equal("Esso Amstelveenseweg", Text("NearbyPartnerDetailsName"));
        }

        [Fact]
        public void ServicesThatNoScreenShowsGetNoNearbyTab()
        {
            LogIn();
            var stored = DataManager.GetMobilityServices();
            DataManager.DeleteMobilityServices();
            foreach (var service in stored)
            {
                // Every service is marked for Nearby, yet only the five with a screen get a tab,
                // both on the list and on the map.
                service.ShowInNearby = true;
                DataManager.SaveMobilityServices(service);
            }
            Do("item homeMenuList 2");
            Assert.Contains("tabs: [*Tanken] [Parkeren] [Horeca] [Elektrisch laden] [Autowassen]", Lines());
            Do("tab Kaart");
            Assert.Contains("tabs: [*Tanken] [Parkeren] [Horeca] [Elektrisch laden] [Autowassen]", Lines());
        }

        [Fact]
        public void NearbyMapHasAMarkerPerPartnerWhoseInfoWindowOpensDetails()
        {
            LogIn();
            Do("item homeMenuList 2", "tab Kaart");
            Assert.IsType<NearbyMapTankScreen>(device.Current);
            Assert.Contains("tabs: [*Tanken] [Parkeren] [Horeca] [Elektrisch laden] [Autowassen]", Lines());
            Assert.Contains("markers=4", device.Screen());
            Do("tab Parkeren");
            Assert.IsType<NearbyMapParkScreen>(device.Current);
            Assert.Contains("markers=3", device.Screen());
            Assert.Contains("marker [0] \"Q-Park De Bijenkorf\" (52.3737, 4.894) icon=parkingicon", Lines());
            Do("marker 0", "infowindow 0");
            Assert.IsType<PartnerDetailsScreen>(device.Top);
            Assert.Equal("Q-Park De Bijenkorf", Text("NearbyPartnerDetailsName"));
        }

        [Fact]
        public void MapMarksPartnersWestOfGreenwich()
        {
            // A negative longitude must keep its sign on the marker.
            Boot("location 51.51 -0.12");
            LogIn();
            Do("item homeMenuList 2", "tab Kaart", "tab Parkeren");
            Assert.Contains("marker [0] \"Parker Street Car Park\" (51.515, -0.122) icon=parkingicon", Lines());
        }

        [Fact]
        public void MapsWithoutALocationSearchAroundTheChosenPlace()
        {
            Boot("location off");
            LogIn();
            Do("item homeMenuList 2", "tab Kaart");
            // Each map tab is opened with no location. Picking a place and returning to Parkeren
            // then searches around that place.
            foreach (var tab in new[] { "Parkeren", "Horeca", "Elektrisch laden", "Autowassen" }) Do("tab " + tab);
            Do("tap buttonsearchlocation", "type searchLocationEditText Utr", "item searchLocationListView 1", "tab Parkeren");
            Assert.Contains("markers=3", device.Screen());
        }

        [Fact]
        public void MapWithoutPlayServicesPromptsAnInstallThatOpensTheMarket()
        {
            LogIn();
            // Play services are turned off before the map tab so the install prompt appears on
            // opening it.
            Do("item homeMenuList 2", "playservices off", "tab Kaart");
            var prompt = Alert();
            Assert.Contains("Google Play Service", prompt.Message);
            Assert.Equal(new[] { "Installeren" }, prompt.Buttons);
            Do("dialog Installeren");
            Assert.Contains("market://details?id=com.google.android.gms", device.OpenedOutside);
        }

        [Fact]
        public void PushWithATransactionCodeOpensMileageWhichIsSent()
        {
            LogIn();
            Do("push Process=Mileage TransactionCode=TX-1");
            Assert.IsType<UpdateMileageScreen>(device.Top);
            Do("type MileageText 12345", "tap updateMileageButton");
            Assert.Contains(Calls(), c => c.StartsWith("Account.UpdateMileage jan transaction=TX-1 mileage=12345"));
            Assert.Equal("Uw kilometerstand is doorgegeven.", Alert().Message);
            Do("dialog OK");
            Assert.IsType<HomeScreen>(device.Top);
        }

        [Fact]
        public void EmptyOrRefusedMileageShowsWhyAndStays()
        {
            LogIn();
            Do("push Process=Mileage TransactionCode=TX-2", "tap updateMileageButton");
            var dialog = Alert();
            Assert.Equal("Kilometerstand ontbreekt", dialog.Title);
            Assert.Equal("Vul uw kilometerstand in.", dialog.Message);
            Assert.IsType<UpdateMileageScreen>(device.Top);
            Assert.DoesNotContain(Calls(), c => c.Contains("UpdateMileage"));

            // A value with a dot gets the refusal message and the screen stays for another try.
            Do("dialog OK", "type MileageText 12.345", "tap updateMileageButton");
            Assert.Equal("Ongeldige kilometerstand.", Alert().Message);
            Do("dialog OK");
            Assert.IsType<UpdateMileageScreen>(device.Top);
        }

        [Fact]
        public void PushWithoutAnAccountOrTheExtrasOpensSplashThenLogin()
        {
            Boot();
            var login = device.Top;
            // Without an account a push opens a new login screen, not the one already shown.
            Do("push Process=Mileage TransactionCode=TX-3");
            Assert.IsType<LoginScreen>(device.Top);
            Assert.NotSame(login, device.Top);

            LogIn();
            // A push without a TransactionCode also ends on login, even when logged in.
            Do("push Process=Mileage");
            Assert.IsType<LoginScreen>(device.Top);
        }

        [Fact]
        public void LosingTheNetworkShowsNoConnectionUntilItReturns()
        {
            LogIn();
            Do("network none");
            Assert.Equal("Geen connectie..", Alert().Message);
            Do("network wifi");
            Assert.Empty(device.Dialogs);
        }

        [Fact]
        public void AwayMoreThanAMinuteSendsToLoginUnlessStayingLoggedIn()
        {
            LogIn();
            // The limit is one minute: 59 seconds away keeps home, 61 sends to login unless the
            // account stays logged in.
            Do("background 59");
            Assert.IsType<HomeScreen>(device.Top);
            Do("background 61");
            Assert.IsType<LoginScreen>(device.Top);

            LogIn(stay: true);
            Do("background 61");
            Assert.IsType<HomeScreen>(device.Top);
        }

        [Fact]
        public void LanguageFollowsTheAccountsLcidOrTheDevice()
        {
            Boot();
            // Before login the language comes from the device. After login it comes from the
            // account's Lcid and changes the menu texts as well.
            Assert.Equal("nl", CookieManager.GetCookieValue("userLcid"));
            LogIn("piet", "welkom");
            Assert.Equal("en", CookieManager.GetCookieValue("userLcid"));
            Assert.Equal("en", device.Top.Resources.Configuration.Locale.Language);
            Assert.Contains("[0] [ic_action_account] | Balance | Balance", Lines());
            Do("tap homeLogoutButton");
            LogIn();
            Assert.Equal("nl", CookieManager.GetCookieValue("userLcid"));
            Assert.Equal("nl", device.Top.Resources.Configuration.Locale.Language);
            Assert.Contains("[0] [ic_action_account] | Saldo | Saldo", Lines());
        }
    }
}
