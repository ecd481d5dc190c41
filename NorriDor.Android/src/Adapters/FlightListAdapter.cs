/*
 * Binds flight history entries to rows showing airline name, status with departure date and time,
 * and destination name, applying bold and regular fonts from the app's assets. The constructor
 * groups entries by departure day, formatted as dd-MM-yyyy, recording the first position for each
 * day in a dictionary that backs the section index. That index is computed once from the list
 * passed in, and GetSectionForPosition returns 1 regardless of position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NorriDor.Business.RouteService;
using Android.Graphics;
using Android.Content;

namespace NorriDor.Android.Adapters
{
    public class FlightListAdapter : BaseAdapter<FlightHistory>, global::Android.Widget.ISectionIndexer
    {
        protected Activity context = null;
        protected IList<FlightHistory> flights = new List<FlightHistory>();
        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        /// <summary>
        /// Keyed by day only, so entries on one day share a section: two flights on the same day at
        /// positions 0 and 1 and one on another day at 2 give two sections pointing to 0 and 2.
        /// </summary>
        private Dictionary<string, int> alphaIndexer;


        public FlightListAdapter(Activity context, IList<FlightHistory> flights)
        {
            this.context = context;
            this.flights = flights;

            alphaIndexer = new Dictionary<string, int>();

            if (flights != null)
            {
                for (int x = 0; x < flights.Count; x++)
                {
                    // The time is left out of the key so flights at different hours on one date
                    // fall into one section; the row text adds HH:mm separately.
                    var itemName = flights[x].DepartureDate.ToString("dd-MM-yyyy");
                    if (alphaIndexer.ContainsKey(itemName))
                        continue;
                    alphaIndexer.Add(itemName, x);
                }

                sections = new string[alphaIndexer.Keys.Count];
                alphaIndexer.Keys.CopyTo(sections, 0);
                sectionsO = new Java.Lang.Object[sections.Length];

                for (int i = 0; i < sections.Length; i++)
                    sectionsO[i] = new Java.Lang.String(sections[i]);

             }
        }

        #region implemented abstract members of BaseAdapter

        public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
        {
            // The row reads Airline and Destination from this entry, so both need to be set for
            // every flight in the list.
            var flight = flights[position];
            var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.FlightListItem, parent, false)) as LinearLayout;

            

            var nameTextView = view.FindViewById<TextView>(Resource.Id.serviceName);
            nameTextView.SetText(flight.Airline.Name, TextView.BufferType.Normal);
           
            var datevalue = view.FindViewById<TextView>(Resource.Id.datevalue);
            // Shows the status, then a dash, then the departure as dd-MM-yyyy with a 24-hour HH:mm
            // time.
            datevalue.SetText(flight.Status + " - " + flight.DepartureDate.ToString("dd-MM-yyyy HH:mm"), TextView.BufferType.Normal);

            var flightFrom = view.FindViewById<TextView>(Resource.Id.Fromvalue);
            flightFrom.SetText(flight.Destination.Name, TextView.BufferType.Normal);

            // Both fonts are loaded from asset files on each bind, so these paths must match files
            // packed with the app.
            Typeface boldTypeface = Typeface.CreateFromAsset(context.Assets, "Fonts/HelveticaNeueLTPro-Bd.otf");
            Typeface regularTypeface = Typeface.CreateFromAsset(context.Assets, "Fonts/Helvetica.ttf");

            nameTextView.SetTypeface(boldTypeface, TypefaceStyle.Normal);
            datevalue.SetTypeface(regularTypeface, TypefaceStyle.Normal);
            flightFrom.SetTypeface(regularTypeface, TypefaceStyle.Normal);

            return view;
        }

        public override FlightHistory this[int position]
        {
            get { return flights[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return flights.Count; }
        }
        #endregion

        #region ISectionIndexer implementation

        public int GetPositionForSection(int section)
        {
            return alphaIndexer[sections[section]];
        }

        public int GetSectionForPosition(int position)
        {
            return 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionsO;
        }

        #endregion
    }
}
