/*
 * Gives the screens named reads and writes for the account, mobility services, fuel categories and
 * cached location, each passed straight to MwcDatabase. The account and fuel categories are read
 * only by the fixed id "1", so a saved entity is found again only if its Id is "1". Mobility
 * services are kept as many rows, saved one at a time and cleared all together.
 */
using System.Collections.Generic;
using NorriDor.Business.BL;
using NorriDor.DL;

namespace NorriDor.Database
{
    /// <summary>
    /// What the screens read and write in the local store.
    /// </summary>
    public static class DataManager
    {
        public static AccountInformation GetAccount()
        {
            return MwcDatabase.GetItem<AccountInformation>("1");
        }

        public static void SaveAccount(AccountInformation account)
        {
            MwcDatabase.SaveItem(account);
        }

        /// <summary>
        /// Deletes whatever id is passed, although GetAccount only ever reads the row "1".
        /// </summary>
        public static void DeleteAccount(string id)
        {
            MwcDatabase.DeleteItem<AccountInformation>(id);
        }

        /// <summary>
        /// Null when no services are stored.
        /// </summary>
        public static List<MobilityService> GetMobilityServices()
        {
            var services = MwcDatabase.GetItems<MobilityService>();
            // An empty table becomes null, so callers test for null rather than for an empty list.
            return services.Count > 0 ? services : null;
        }

        public static void SaveMobilityServices(MobilityService service)
        {
            MwcDatabase.SaveItem(service);
        }

        public static void DeleteMobilityServices()
        {
            MwcDatabase.DeleteItems<MobilityService>();
        }

        public static FuelCat GetFuelCats()
        {
            return MwcDatabase.GetItem<FuelCat>("1");
        }

        public static void SaveFuelCats(FuelCat fuelCat)
        {
            MwcDatabase.SaveItem(fuelCat);
        }

        public static void DeleteFuelCats()
        {
            MwcDatabase.DeleteItems<FuelCat>();
        }

        public static CustomLocation GetCachedLocation()
        {
            return MwcDatabase.GetCachedLocation();
        }
    }
}
