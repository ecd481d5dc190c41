using System;
using NorriDor.Business.NearbyService;

namespace NorriDor.Business.Managers
{
    public static class NearbyManager
    {
        /// <summary>
        /// Partners of the categories within distance km of the position, nearest first, one page
        /// of itemsPerPage; fuel partners only of the given fuel categories.
        /// </summary>
        public static NearByResponse GetPartners(decimal latitude, decimal longitude, int distance, int itemsPerPage, int page, int[] categories, string fuelCats)
        {
            try
            {
                return Services.Prepare(new Nearby(), "Nearby.asmx").GetPartners(latitude, longitude, distance, itemsPerPage, page, categories, fuelCats);
            }
            catch (Exception ex)
            {
                return new NearByResponse { ErrorMessage = ex.Message };
            }
        }
    }
}
