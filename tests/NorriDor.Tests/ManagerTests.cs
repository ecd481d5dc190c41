/*
 * These tests drive the business managers end to end against the HTTP service that ServicesFixture
 * starts. They cover login, balance, the pin page, nearby partners, airports and flights, place
 * search, and the mileage and device writes. Most tests first call LogIn, which resets
 * CookieManager's static collection and stores the token as the "userToken" cookie. The managers
 * then work for whichever user that cookie names. Because that cookie state is static and shared,
 * the class joins the "services" collection, which also keeps xUnit from running it in parallel
 * with StorageTests.
 */
using System.Linq;
using NorriDor.Business.AccountService;
using NorriDor.Business.BL;
using NorriDor.Business.Managers;
using Xunit;

namespace NorriDor.Tests
{
    /// <summary>
    /// The business jobs through the managers against the services stand-in.
    /// </summary>
    [Collection("services")]
    public class ManagerTests
    {
        /// <summary>
        /// The shared fixture that xUnit injects; these tests use it only to read the server's
        /// request log.
        /// </summary>
        private readonly ServicesFixture services;

        public ManagerTests(ServicesFixture services)
        {
            this.services = services;
        }

        /// <summary>
        /// Clearing the collection first means no token from an earlier test can leak in. The
        /// assert shows the service's message if login fails, and the token is returned for calls
        /// that take it as an argument.
        /// </summary>
        private static string LogIn(string username, string password)
        {
            CookieManager.collection = null;
            var login = AccountManager.Login(username, password);
            Assert.True(string.IsNullOrEmpty(login.ErrorMessage), login.ErrorMessage);
            CookieManager.SetCookie("userToken", login.Token);
            return login.Token;
        }

        [Fact]
        public void LoginGivesTokenAndLcidOrTheServiceMessage()
        {
            // The expected token and Lcid come from the server's data file, not from any cookie,
            // because Login needs none.
            var good = AccountManager.Login("jan", "geheim");
            Assert.False(string.IsNullOrEmpty(good.Token));
            Assert.Equal(1043, good.Lcid);

            // A wrong password does not throw: the service's message comes back in ErrorMessage
            // and the token stays empty.
            var wrong = AccountManager.Login("jan", "fout");
            Assert.False(string.IsNullOrEmpty(wrong.ErrorMessage));
            Assert.True(string.IsNullOrEmpty(wrong.Token));
        }

        [Fact]
        public void BalanceIsTheLoggedInUsersAndRefusedWithoutToken()
        {
            LogIn("jan", "geheim");
            var balance = BalanceManager.GetBalance();
            Assert.True(string.IsNullOrEmpty(balance.ErrorMessage), balance.ErrorMessage);
            Assert.Equal(1250m, balance.Balance);
            // Together with the next assert, this shows that ShowInNearby arrives as both true and
            // false rather than as a constant.
            Assert.Contains(balance.MobilityServices, s => s.Name == "Parkeren" && s.Amount == 2500m && s.ShowInNearby);
            Assert.Contains(balance.MobilityServices, s => !s.ShowInNearby);

            // This variant reports a balance of 0 but the same services and fuel categories as the
            // full call.
            var withoutSaldo = BalanceManager.GetBalanceWithoutSaldo();
            Assert.Equal(0m, withoutSaldo.Balance);
            Assert.Equal(balance.MobilityServices.Length, withoutSaldo.MobilityServices.Length);
            Assert.Equal(balance.FuelCats, withoutSaldo.FuelCats);

            // Switching user only replaces the cookie; this second account has no mobility
            // services.
            LogIn("piet", "welkom");
            Assert.Empty(BalanceManager.GetBalance().MobilityServices);

            // An unrecognised token must make both GetBalance and GetPinUrl report an error
            // instead of returning data.
            CookieManager.SetCookie("userToken", "unknown");
            Assert.False(string.IsNullOrEmpty(BalanceManager.GetBalance().ErrorMessage));
            Assert.False(string.IsNullOrEmpty(BalanceManager.GetPinUrl().ErrorMessage));
        }

        [Fact]
        public void PinUrlIsAPageForTheUser()
        {
            LogIn("jan", "geheim");
            var pin = BalanceManager.GetPinUrl();
            Assert.True(string.IsNullOrEmpty(pin.ErrorMessage), pin.ErrorMessage);
            Assert.StartsWith("http", pin.Url);
        }

        [Fact]
        public void PartnersAreNearestFirstWithinDistanceAndOfTheCardsFuel()
        {
            LogIn("jan", "geheim");
            // As the asserts use them, the arguments are: position, a distance limit of 100 km, a
            // page size of 50, an offset of 0, service ids, and semicolon-separated fuel
            // categories.
            var parkings = NearbyManager.GetPartners(52.37m, 4.89m, 100, 50, 0, new[] { 2 }, "FuelA;FuelC");
            Assert.True(string.IsNullOrEmpty(parkings.ErrorMessage), parkings.ErrorMessage);
            var distances = parkings.PartnerResult.Partners.Select(p => p.DistanceInKm).ToList();
            Assert.NotEmpty(distances);
            // The list must equal a sorted copy of itself, which proves the partners come nearest
            // first.
            Assert.Equal(distances.OrderBy(d => d), distances);
            Assert.All(distances, d => Assert.InRange(d, 0, 100));

            var fuel = NearbyManager.GetPartners(52.37m, 4.89m, 100, 50, 0, new[] { 1 }, "FuelA;FuelC").PartnerResult.Partners;
            Assert.NotEmpty(fuel);
            // Categories are compared in lower case, so matching against the semicolon list
            // ignores case.
            Assert.All(fuel, p => Assert.Contains(p.MerchantCategory.ToLower(), new[] { "fuela", "fuelc" }));
            Assert.All(fuel, p => Assert.False(string.IsNullOrEmpty(p.Address.Latitude)));

            // With a page size of 1, offsets 0 and 1 must return the first and second partners of
            // the larger result. This needs at least two fuel partners, or fuel[1] throws.
            var firstPage = NearbyManager.GetPartners(52.37m, 4.89m, 100, 1, 0, new[] { 1 }, "FuelA;FuelC").PartnerResult.Partners;
            var secondPage = NearbyManager.GetPartners(52.37m, 4.89m, 100, 1, 1, new[] { 1 }, "FuelA;FuelC").PartnerResult.Partners;
            Assert.Equal(fuel[0].Id, Assert.Single(firstPage).Id);
            Assert.Equal(fuel[1].Id, Assert.Single(secondPage).Id);
        }

        [Fact]
        public void AirportsByNameAndNearAPositionAndDepartures()
        {
            LogIn("jan", "geheim");
            // With zero coordinates and a name, the lookup is by name, which is lowercase here.
            var byName = RouteManager.GetAirports(0, 0, "schiphol");
            Assert.True(string.IsNullOrEmpty(byName.ErrorMessage), byName.ErrorMessage);
            Assert.Equal("AMS", Assert.Single(byName.Airports).IATACode);

            // With an empty name, the lookup is by position, nearest first. At least two airports
            // must come back for near[1] to exist.
            var near = RouteManager.GetAirports(51.92m, 4.48m, string.Empty).Airports;
            Assert.Equal("RTM", near[0].IATACode);
            Assert.True(near[0].DistanceK < near[1].DistanceK);

            var flights = RouteManager.GetDepartures("AMS", "LHR").Flights;
            Assert.NotEmpty(flights);
            Assert.All(flights, f => Assert.Equal("London Heathrow", f.Destination.Name));
            Assert.All(flights, f => Assert.False(string.IsNullOrEmpty(f.Airline.Name)));
        }

        [Fact]
        public void PlacesForATypedName()
        {
            // No login is needed here; the manager is reached through its Instance singleton.
            var places = SearchLocationManager.Instance.getLocations("Damrak");
            var damrak = Assert.Single(places);
            Assert.Equal("Amsterdam", damrak.CityLevelName());
            Assert.StartsWith("Damrak", damrak.StreetLevelName());
            Assert.True(damrak.isValidLocation());
            // An unknown name must give an empty collection; a null would make Assert.Empty throw.
            Assert.Empty(SearchLocationManager.Instance.getLocations("Nergenshuizen"));
        }

        [Fact]
        public void MileageAndDeviceRegistrationAreRecorded()
        {
            var token = LogIn("jan", "geheim");
            // This call takes the token as an argument instead of reading it from the cookie.
            var mileage = AccountManager.MileageUpdate(token, "TX-77", "123456");
            Assert.True(string.IsNullOrEmpty(mileage.ErrorMessage), mileage.ErrorMessage);
            var device = AccountManager.RegisterDevice(token, "apid-42", DeviceType.Android, AppIdentifier.NorriDor);
            Assert.True(string.IsNullOrEmpty(device.ErrorMessage), device.ErrorMessage);
            // The server log holds the request contents, so both the vehicle value and the mileage
            // must have reached it.
            Assert.Contains(services.Server.Log, l => l.Contains("TX-77") && l.Contains("123456"));
            Assert.Contains(services.Server.Log, l => l.Contains("apid-42"));
        }
    }
}
