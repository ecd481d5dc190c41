/*
 * Binds a list of airports to Android list rows, writing each airport's name into a reused or
 * newly inflated row, and offers a section index keyed on names. The constructor builds the index
 * once from the list it is given, recording for each distinct name the position where it first
 * appears, so the index does not follow later changes to that list. GetSections and
 * GetPositionForSection read that index, while GetSectionForPosition returns 1 for every position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NorriDor.Business.RouteService;

namespace NorriDor.Android.Adapters
{
    public class AirportListAdapter : BaseAdapter<AirportWithDistance>, global::Android.Widget.ISectionIndexer
    {
        protected Activity context = null;
        protected IList<AirportWithDistance> airports = new List<AirportWithDistance>();
        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        /// <summary>
        /// Maps each distinct name to its first position; a repeated name keeps the earlier index,
        /// so names A, B, A give A→0 and B→1.
        /// </summary>
        private Dictionary<string, int> alphaIndexer;

        public AirportListAdapter(Activity context, IList<AirportWithDistance> airports)
        {
            this.context = context;
            this.airports = airports;

            alphaIndexer = new Dictionary<string, int>();

            // With a null list nothing is indexed and sections and sectionsO stay null.
            if (airports != null)
            {
                for (int x = 0; x < airports.Count; x++)
                {
                    var itemName = airports[x].Name.ToString();
                    if (alphaIndexer.ContainsKey(itemName))
                        continue;
                    alphaIndexer.Add(itemName, x);
                }

                sections = new string[alphaIndexer.Keys.Count];
                alphaIndexer.Keys.CopyTo(sections, 0);
                // Section labels are wrapped as Java strings because GetSections must hand back
                // Java objects.
                sectionsO = new Java.Lang.Object[sections.Length];

                for (int i = 0; i < sections.Length; i++)
                    sectionsO[i] = new Java.Lang.String(sections[i]);
            }
        }

        #region implemented abstract members of BaseAdapter

        public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
        {
            // convertView is reused when given, so the name is written on every call to overwrite
            // the text of the row it last showed.
            var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.PartnerListItem, parent, false)) as LinearLayout;

            var nameTextView = view.FindViewById<TextView>(Resource.Id.serviceName);
            nameTextView.SetText(airports[position].Name, TextView.BufferType.Normal);
           
            return view;
        }

        public override AirportWithDistance this[int position]
        {
            get { return airports[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return airports.Count; }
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
