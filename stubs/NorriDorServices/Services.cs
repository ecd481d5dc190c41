// Stand-in for the mobility card's web services: the work behind each call (Account, Balance,
// Nearby, Route and the geocoding look-up), done on the data of services.xml.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace NorriDorServices
{
    public class Services
    {
        public static readonly HashSet<string> Names = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Account", "Balance", "Nearby", "Route" };
        static readonly XNamespace T = "http://tempuri.org/";
        static readonly XNamespace Fh = "http://pathfinder-xml/FlightHistoryService.xsd";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const string SessionExpired = "Sessie verlopen, log opnieuw in.";
        // every call but LoginUser knows the user by the userToken cookie; Route is open
        static readonly string[] NeedUser = { "Account.RegisterDevice", "Account.UpdateMileage", "Balance.GetBalance",
            "Balance.GetBalanceWithoutSaldo", "Balance.GetPinUrl", "Nearby.GetPartners" };

        readonly XElement data;
        readonly ConcurrentDictionary<string, string> devices = new ConcurrentDictionary<string, string>();   // user -> APID
        readonly ConcurrentDictionary<string, string> mileages = new ConcurrentDictionary<string, string>();  // transaction -> mileage

        public Services(XElement data) { this.data = data; }

        IEnumerable<XElement> All(string kind) { return data.Descendants(kind); }
        static string A(XElement e, string name) { return (string)e.Attribute(name) ?? ""; }
        static double D(XElement e, string name) { return double.Parse(A(e, name), Inv); }
        static string Num(double d, int decimals) { return Math.Round(d, decimals).ToString("R", Inv); }
        // a user's token is derived from the user, so a session handed out outlives a restart
        static string Token(XElement user) { return new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(A(user, "name") + "|" + A(user, "password")))).ToString("N"); }
        static XElement E(string name, object value) { return value == null ? null : new XElement(T + name, value); }

        /// <summary>Runs one SOAP call; returns the content of soap:Body.</summary>
        public XElement Invoke(string service, string method, XElement body, IDictionary<string, string> cookies, out string line)
        {
            string call = char.ToUpperInvariant(service[0]) + service.Substring(1).ToLowerInvariant() + "." + method;
            // wrapped calls hold their parameters in the method element, bare ones directly in the Body
            XElement args = body.Elements().FirstOrDefault(e => e.Name.LocalName == method) ?? body;
            bool bare = call.StartsWith("Route.");
            XElement user = null;
            string token;
            if (NeedUser.Contains(call) && (!cookies.TryGetValue("userToken", out token) || (user = All("user").FirstOrDefault(u => Token(u) == token)) == null))
            {
                line = call + " (no session) -> " + SessionExpired;
                return Wrap(method, bare, E("ErrorMessage", SessionExpired));
            }
            string who = user == null ? "" : " " + A(user, "name");
            object[] fields;
            switch (call)
            {
                case "Account.LoginUser": fields = LoginUser(P(args, "username"), P(args, "password"), out line); break;
                case "Account.RegisterDevice": fields = RegisterDevice(user, args, out line); break;
                case "Account.UpdateMileage": fields = UpdateMileage(user, P(args, "transactionCode"), P(args, "mileage"), out line); break;
                case "Balance.GetBalance": fields = Balance(user, true, out line); break;
                case "Balance.GetBalanceWithoutSaldo": fields = Balance(user, false, out line); break;
                case "Balance.GetPinUrl":
                    string url = "http://pin.example/request?card=" + Uri.EscapeDataString(A(user, "card"));
                    fields = new object[] { E("Url", url) };
                    line = " -> " + url;
                    break;
                case "Nearby.GetPartners": fields = GetPartners(user, args, out line); break;
                case "Route.GetAirports": fields = GetAirports(args, out line); break;
                case "Route.GetDepartures": fields = GetDepartures(P(args, "departure"), P(args, "destination"), out line); break;
                default: throw new SoapFault("Unknown method " + call);
            }
            line = call + who + line;
            return Wrap(method, bare, fields);
        }

        static XElement Wrap(string method, bool bare, params object[] fields)
        {
            var result = new XElement(T + (method + "Result"), fields);
            return bare ? result : new XElement(T + (method + "Response"), result);
        }

        static string P(XElement args, string name)
        {
            var e = args.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            return e == null ? null : e.Value;
        }

        static double Number(XElement args, string name)
        {
            double d;
            if (!double.TryParse(P(args, name), NumberStyles.Float, Inv, out d)) throw new SoapFault("Bad or missing " + name);
            return d;
        }

        // --- Account ---

        object[] LoginUser(string username, string password, out string line)
        {
            var user = All("user").FirstOrDefault(u => string.Equals(A(u, "name"), username, StringComparison.OrdinalIgnoreCase));
            if (user == null || A(user, "password") != password)
            {
                line = " " + username + " -> refused";
                return new object[] { E("ErrorMessage", "Gebruikersnaam of wachtwoord onjuist.") };
            }
            string token = Token(user);
            line = " " + A(user, "name") + " -> token " + token;
            return new object[] { E("Token", token), E("Lcid", A(user, "lcid")) };
        }

        object[] RegisterDevice(XElement user, XElement args, out string line)
        {
            string apid = P(args, "deviceId");
            if (string.IsNullOrEmpty(apid))
            {
                line = " -> no device id";
                return new object[] { E("ErrorMessage", "Geen apparaat-id opgegeven.") };
            }
            devices[A(user, "name")] = apid;
            line = " apid=" + apid + " type=" + P(args, "deviceType") + " app=" + P(args, "appIdentifier");
            return new object[0];
        }

        object[] UpdateMileage(XElement user, string code, string mileage, out string line)
        {
            long km;
            if (string.IsNullOrEmpty(code))
            {
                line = " -> no transaction code";
                return new object[] { E("ErrorMessage", "Onbekende transactie.") };
            }
            if (!long.TryParse((mileage ?? "").Trim(), NumberStyles.None, Inv, out km))
            {
                line = " transaction=" + code + " mileage='" + mileage + "' -> refused";
                return new object[] { E("ErrorMessage", "Ongeldige kilometerstand.") };
            }
            mileages[code] = km.ToString(Inv);
            line = " transaction=" + code + " mileage=" + km;
            return new object[0];
        }

        // --- Balance ---

        object[] Balance(XElement user, bool withSaldo, out string line)
        {
            string balance = withSaldo ? A(user, "balance") : "0";
            var services = user.Elements("service").Select(s => new XElement(T + "MobilityService",
                E("Name", A(s, "name")), E("Amount", A(s, "amount")), E("ShowInNearby", A(s, "showInNearby")), E("Key", A(s, "key")))).ToList();
            line = " -> balance " + balance + ", " + services.Count + " services, fuel " + A(user, "fuelCats");
            return new object[] { E("Balance", balance), new XElement(T + "MobilityServices", services), E("FuelCats", A(user, "fuelCats")) };
        }

        // --- Nearby ---

        static double Km(double lat1, double lon1, double lat2, double lon2)
        {
            const double r = Math.PI / 180;
            double a = Math.Pow(Math.Sin((lat2 - lat1) * r / 2), 2)
                + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Pow(Math.Sin((lon2 - lon1) * r / 2), 2);
            return 2 * 6371.0 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        object[] GetPartners(XElement user, XElement args, out string line)
        {
            double lat = Number(args, "latitude"), lon = Number(args, "longitude"), distance = Number(args, "distance");
            int perPage = (int)Number(args, "itemsPerPage"), page = (int)Number(args, "page");
            var catsEl = args.Elements().FirstOrDefault(x => x.Name.LocalName == "categories");
            var cats = catsEl == null ? new List<string>() : catsEl.Elements().Select(c => c.Value.Trim()).ToList();
            string fuelArg = P(args, "fuelCats");
            string fuelCats = string.IsNullOrWhiteSpace(fuelArg) ? A(user, "fuelCats") : fuelArg;
            var fuel = new HashSet<string>(fuelCats.Split(new[] { ';', ',', ':' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim()),
                StringComparer.OrdinalIgnoreCase);

            var found = All("partner")
                .Where(p => cats.Count == 0 || cats.Contains(A(p, "category")))
                .Where(p => A(p, "category") != "1" || fuel.Contains(A(p, "merchant")))
                .Select(p => new { p, km = Km(lat, lon, D(p, "lat"), D(p, "lng")) })
                .Where(x => x.km <= distance)
                .OrderBy(x => x.km).ToList();
            var shown = perPage > 0 ? found.Skip(Math.Max(page, 0) * perPage).Take(perPage).ToList() : found;
            line = string.Format(Inv, " at {0},{1} within {2} km, categories [{3}], fuel {4}, page {5} ({6} per page) -> {7} of {8}: {9}",
                lat, lon, distance, string.Join(",", cats), fuelCats, page, perPage, shown.Count, found.Count,
                string.Join(", ", shown.Select(x => A(x.p, "name"))));
            var partners = shown.Select(x => new XElement(T + "Partner",
                E("Id", A(x.p, "id")), E("FullName", A(x.p, "name")), E("DistanceInKm", Num(x.km, 2)), E("MerchantCategory", A(x.p, "merchant")),
                new XElement(T + "Address", E("Address1", A(x.p, "street")), E("HouseNumber", A(x.p, "number")), E("ZipCode", A(x.p, "zip")),
                    E("City", A(x.p, "city")), E("Latitude", A(x.p, "lat")), E("Longitude", A(x.p, "lng"))),
                E("Remark1", A(x.p, "remark1")), E("Remark2", A(x.p, "remark2"))));
            return new object[] { new XElement(T + "PartnerResult", new XElement(T + "Partners", partners)) };
        }

        // --- Route ---

        object[] GetAirports(XElement args, out string line)
        {
            double lat = Number(args, "latitude"), lon = Number(args, "longitude");
            string city = (P(args, "city") ?? "").Trim();
            var list = All("airport").Select(a => new { a, km = Km(lat, lon, D(a, "lat"), D(a, "lng")) });
            list = city.Length > 0
                ? list.Where(x => Holds(A(x.a, "name"), city) || Holds(A(x.a, "city"), city)).OrderBy(x => x.km)
                : list.OrderBy(x => x.km).Take(10);
            var found = list.ToList();
            line = string.Format(Inv, " city='{0}' at {1},{2} -> {3}", city, lat, lon, string.Join(", ", found.Select(x => A(x.a, "code"))));
            return new object[] { new XElement(T + "Airports", found.Select(x => new XElement(T + "AirportWithDistance",
                new XAttribute("AirportCode", A(x.a, "code")), new XAttribute("DistanceK", Num(x.km, 1)),
                new XAttribute("DistanceM", Num(x.km / 1.609344, 1)), new XAttribute("IATACode", A(x.a, "code")),
                new XAttribute("ICAOCode", A(x.a, "icao")), new XAttribute("Name", A(x.a, "name"))))) };
        }

        static bool Holds(string s, string part) { return s.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0; }

        XElement AirportEl(string name, string code)
        {
            var a = All("airport").FirstOrDefault(x => A(x, "code") == code);
            return new XElement(Fh + name, new XAttribute("AirportCode", code), new XAttribute("IATACode", code),
                new XAttribute("ICAOCode", a == null ? "" : A(a, "icao")), new XAttribute("Name", a == null ? code : A(a, "name")));
        }

        object[] GetDepartures(string from, string to, out string line)
        {
            from = (from ?? "").Trim().ToUpperInvariant();
            to = (to ?? "").Trim().ToUpperInvariant();
            var flights = All("flight").Where(f => A(f, "from") == from && A(f, "to") == to)
                .OrderBy(f => DateTime.Parse(A(f, "departure"), Inv)).ToList();
            line = " " + from + "->" + to + " -> " + flights.Count + " flights: "
                + string.Join(", ", flights.Select(f => A(f, "airlineCode") + A(f, "number") + " " + A(f, "departure") + " " + A(f, "status")));
            return new object[] { new XElement(T + "Flights", new XAttribute(XNamespace.Xmlns + "fh", Fh.NamespaceName), flights.Select(f =>
                new XElement(T + "FlightHistory",
                    new XAttribute("FlightNumber", A(f, "number")), new XAttribute("FlightHistoryId", A(f, "id")),
                    new XAttribute("PublishedDepartureDate", A(f, "departure")), new XAttribute("PublishedArrivalDate", A(f, "arrival")),
                    new XAttribute("Status", A(f, "status")), new XAttribute("StatusCode", A(f, "status").Substring(0, 1)),
                    new XAttribute("DepartureDate", A(f, "departure")), new XAttribute("ArrivalDate", A(f, "arrival")),
                    new XAttribute("DepartureTerminal", A(f, "terminal")), new XAttribute("DepartureGate", A(f, "gate")),
                    new XElement(Fh + "Airline", new XAttribute("AirlineCode", A(f, "airlineCode")), new XAttribute("IATACode", A(f, "airlineCode")),
                        new XAttribute("ICAOCode", A(f, "airlineIcao")), new XAttribute("Name", A(f, "airline"))),
                    AirportEl("Origin", from), AirportEl("Destination", to)))) };
        }

        // --- Geocoding (Google's XML answer) ---

        public XDocument Geocode(string address, out string line)
        {
            string text = address.Trim();
            var places = All("place").Where(p => text.Length > 0 && Holds(A(p, "name"), text)).ToList();
            line = "Geocode '" + text + "' -> " + (places.Count == 0 ? "ZERO_RESULTS" : string.Join(" | ", places.Select(p => A(p, "name"))));
            return new XDocument(new XElement("GeocodeResponse",
                new XElement("status", places.Count == 0 ? "ZERO_RESULTS" : "OK"),
                places.Select(p =>
                {
                    string street = A(p, "street"), number = A(p, "number"), city = A(p, "city");
                    bool streetLevel = street.Length > 0;
                    string formatted = streetLevel
                        ? street + (number.Length > 0 ? " " + number : "") + ", " + (A(p, "zip") + " " + city).Trim() + ", Nederland"
                        : city + ", Nederland";
                    return new XElement("result",
                        new XElement("type", streetLevel ? "route" : "locality"),
                        new XElement("formatted_address", formatted),
                        streetLevel ? Component(street, street, "route") : null,
                        number.Length > 0 ? Component(number, number, "street_number") : null,
                        Component(city, city, "locality"),
                        Component("Nederland", "NL", "country"),
                        new XElement("geometry", new XElement("location",
                            new XElement("lat", A(p, "lat")), new XElement("lng", A(p, "lng")))));
                })));
        }

        static XElement Component(string longName, string shortName, string type)
        {
            return new XElement("address_component", new XElement("long_name", longName), new XElement("short_name", shortName), new XElement("type", type));
        }
    }
}
