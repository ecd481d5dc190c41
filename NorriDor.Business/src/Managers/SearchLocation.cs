/*
 * Holds one place from a search: display, street, city and country names, which are fixed at
 * construction, plus coordinates that stay public and writable.
 */
namespace NorriDor.Business.Managers
{
    /// <summary>
    /// A place to search around. Coordinates -180, -180 mark "no location": the device's own
    /// position is used then.
    /// </summary>
    public class SearchLocation
    {
        /// <summary>
        /// Callers can change the coordinates after construction, for example to set the marker
        /// pair for "no location".
        /// </summary>
        public double latitude;
        public double longitude;

        private readonly string name;
        private readonly string streetLevelName;
        private readonly string cityLevelName;
        private readonly string countryName;

        public SearchLocation(string name, string streetLevelName, string cityLevelName, string countryName, double latitude, double longitude)
        {
            this.name = name;
            this.streetLevelName = streetLevelName;
            this.cityLevelName = cityLevelName;
            this.countryName = countryName;
            this.latitude = latitude;
            this.longitude = longitude;
        }

        public bool isValidLocation()
        {
            // False only when both coordinates are -180. For example, (-180, -180) is invalid,
            // while (-180, 4.3) still counts as a valid location.
            return latitude != -180 || longitude != -180;
        }

        public string Name()
        {
            return name;
        }

        public string StreetLevelName()
        {
            return streetLevelName;
        }

        public string CityLevelName()
        {
            return cityLevelName;
        }
    }
}
