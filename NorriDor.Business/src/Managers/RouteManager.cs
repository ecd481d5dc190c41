using System;
using NorriDor.Business.RouteService;

namespace NorriDor.Business.Managers
{
    public static class RouteManager
    {
        /// <summary>
        /// Airports whose name holds city, or with an empty city the airports nearest the position.
        /// </summary>
        public static AirportResponse GetAirports(decimal latitude, decimal longitude, string city)
        {
            try
            {
                return Services.Prepare(new Route(), "Route.asmx").GetAirports(latitude, longitude, city);
            }
            catch (Exception ex)
            {
                return new AirportResponse { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// The flights from one airport code to the other.
        /// </summary>
        public static DepartureResponse GetDepartures(string departure, string destination)
        {
            try
            {
                return Services.Prepare(new Route(), "Route.asmx").GetDepartures(departure, destination);
            }
            catch (Exception ex)
            {
                return new DepartureResponse { ErrorMessage = ex.Message };
            }
        }
    }
}
