/*
 * These tests check the local store through DataManager and MwcDatabase, and the cookie store
 * through CookieManager. Each kind of stored record must read as null when absent, and must return
 * its values after being saved. The class joins the "services" collection so it never runs in
 * parallel with ManagerTests, which also resets CookieManager.collection.
 */
using NorriDor.Business.BL;
using NorriDor.Database;
using NorriDor.DL;
using Xunit;

namespace NorriDor.Tests
{
    /// <summary>
    /// The rules the screens rely on in the local store.
    /// </summary>
    [Collection("services")]
    public class StorageTests
    {
        [Fact]
        public void EachKindIsNullUntilStoredAndGoneAfterDelete()
        {
            // Clearing first keeps records left by earlier runs from affecting the counts below.
            ClearAndCheckEmpty();

            DataManager.SaveAccount(new AccountInformation { Id = "1", Token = "t", Username = "jan", Lcid = 1043, StayLoggedIn = true, Version = "1" });
            DataManager.SaveMobilityServices(new MobilityService { Id = "0", Name = "Tanken", Amount = 250m, ShowInNearby = true, Key = "fuel" });
            // A second save adds a record rather than replacing the first, so two come back, and
            // index 0 is the first one saved, with amount 250.
            DataManager.SaveMobilityServices(new MobilityService { Id = "1", Name = "Parkeren", Key = "parking" });
            DataManager.SaveFuelCats(new FuelCat { Id = "1", FuelCats = "FuelA;FuelC" });
            // The location is written through MwcDatabase but read back through
            // DataManager.GetCachedLocation.
            MwcDatabase.SaveItem(new CustomLocation { Id = "1", Lat = 52.37, Lon = 4.89 });

            var account = DataManager.GetAccount();
            Assert.Equal("jan", account.Username);
            Assert.True(account.StayLoggedIn);
            Assert.Equal(1043, account.Lcid);
            Assert.Equal(2, DataManager.GetMobilityServices().Count);
            Assert.Equal(250m, DataManager.GetMobilityServices()[0].Amount);
            Assert.Equal("FuelA;FuelC", DataManager.GetFuelCats().FuelCats);
            Assert.Equal(4.89, DataManager.GetCachedLocation().Lon);

            ClearAndCheckEmpty();
        }

        /// <summary>
        /// Account and location are deleted by Id "1", which matches the ids saved above. Every
        /// getter, including the mobility-services list, must then return null rather than an empty
        /// value.
        /// </summary>
        private static void ClearAndCheckEmpty()
        {
            DataManager.DeleteAccount("1");
            DataManager.DeleteMobilityServices();
            DataManager.DeleteFuelCats();
            MwcDatabase.DeleteLocation("1");
            Assert.Null(DataManager.GetAccount());
            Assert.Null(DataManager.GetMobilityServices());
            Assert.Null(DataManager.GetFuelCats());
            Assert.Null(DataManager.GetCachedLocation());
        }

        [Fact]
        public void CookiesAreEmptyUntilSetAndClearedWithTheCollection()
        {
            // Setting the collection to null resets it, and a missing cookie then reads as an
            // empty string, not null.
            CookieManager.collection = null;
            Assert.Equal(string.Empty, CookieManager.GetCookieValue("userToken"));
            CookieManager.SetCookie("userToken", "abc");
            // Setting the same name a second time replaces the value, so "def" is read back.
            CookieManager.SetCookie("userToken", "def");
            Assert.Equal("def", CookieManager.GetCookieValue("userToken"));
            CookieManager.collection = null;
            Assert.Equal(string.Empty, CookieManager.GetCookieValue("userToken"));
        }
    }
}
