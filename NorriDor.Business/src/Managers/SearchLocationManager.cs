/*
 * Holds the app-wide current search location and turns free text into SearchLocation values
 * through the Google geocoding XML service. getLocations builds the request address, downloads the
 * reply as UTF-8 and maps each result element to a SearchLocation. It takes the street, city and
 * country from the result's address components by type. Any failure is written to the console, and
 * the locations collected before it are still returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace NorriDor.Business.Managers
{
    /// <summary>
    /// Holds the chosen search location and looks places up with the geocoding service.
    /// </summary>
    public class SearchLocationManager
    {
        public static readonly SearchLocationManager Instance = new SearchLocationManager();

        /// <summary>
        /// Shared through Instance and null until a caller sets it.
        /// </summary>
        public SearchLocation currentSearchLocation;

        private SearchLocationManager()
        {
        }

        /// <summary>
        /// The places the geocoding service finds for the text; empty when it finds none or
        /// cannot be reached.
        /// </summary>
        public List<SearchLocation> getLocations(string address)
        {
            var locations = new List<SearchLocation>();
            try
            {
                // When NORRIDOR_SERVICES is set, Services.Address swaps the public host for that
                // base plus the page. The text is escaped so spaces and ampersands stay inside the
                // address parameter.
                var url = Services.Address("maps/api/geocode/xml", "http://maps.googleapis.com/maps/api/geocode/xml")
                    + "?address=" + Uri.EscapeDataString(address) + "&sensor=false";
                string xml;
                using (var client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    xml = client.DownloadString(url);
                }
                foreach (var result in XDocument.Parse(xml).Root.Elements("result"))
                {
                    var location = result.Element("geometry").Element("location");
                    // Route then street number, trimmed. With no number the result is just the
                    // route without a trailing space, and with neither part it is empty.
                    var street = (Component(result, "route") + " " + Component(result, "street_number")).Trim();
                    // Coordinates are parsed with the invariant culture because the reply uses a
                    // dot separator; on a device set to a comma locale, a plain Parse would
                    // misread or reject them.
                    locations.Add(new SearchLocation(
                        (string)result.Element("formatted_address"),
                        street,
                        Component(result, "locality"),
                        Component(result, "country"),
                        double.Parse((string)location.Element("lat"), CultureInfo.InvariantCulture),
                        double.Parse((string)location.Element("lng"), CultureInfo.InvariantCulture)));
                }
            }
            catch (Exception ex)
            {
                // A network failure, a malformed reply, or a result without geometry or
                // coordinates all end here instead of reaching the caller.
                Console.WriteLine("getLocations: " + ex.Message);
            }
            return locations;
        }

        private static string Component(XElement result, string type)
        {
            // A component can list several type elements, so the first component with any type
            // equal to the wanted one is taken; the result is empty when none matches.
            var component = result.Elements("address_component").FirstOrDefault(c => c.Elements("type").Any(t => t.Value == type));
            return component == null ? string.Empty : (string)component.Element("long_name");
        }
    }
}
