/*
 * Shows mobility services as rows with a name and, where positive, an amount prefixed by the euro
 * sign. The constructor indexes services by name, keeping the first position of each distinct
 * name, and exposes those names as sections; the index reflects the list as it was at
 * construction. Items, ids and counts read directly from the same list, with the id being just the
 * position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NorriDor.Business.BalanceService;

namespace NorriDor.Android.Adapters
{
    public class MobilityServiceListAdapter : BaseAdapter<MobilityService>, global::Android.Widget.ISectionIndexer
    {
        protected Activity context = null;
        protected IList<MobilityService> services = new List<MobilityService>();
        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        /// <summary>
        /// A name seen again later in the list is skipped, so each section points to the earliest
        /// row with that name.
        /// </summary>
        private Dictionary<string, int> alphaIndexer;

        public MobilityServiceListAdapter(Activity context, IList<MobilityService> services)
        {
            this.context = context;
            this.services = services;

            alphaIndexer = new Dictionary<string, int>();

            if (services != null)
            {
                for (int x = 0; x < services.Count; x++)
                {
                    // Name is used directly as a dictionary key, so every service needs a non-null
                    // Name.
                    var itemName = services[x].Name;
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
            var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.ServiceListItem, parent, false)) as LinearLayout;

            var nameTextView = view.FindViewById<TextView>(Resource.Id.serviceName);
            nameTextView.SetText(services[position].Name, TextView.BufferType.Normal);

            var amountTextView = view.FindViewById<TextView>(Resource.Id.amount);

            // Zero and negative amounts leave the amount field blank; the else branch matters
            // because a reused row could still show the previous service's amount.
            if (services[position].Amount > 0)
            {
                // The stored amount is divided by 100 and formatted with the fixed-point specifier
                // before the euro sign is put in front.
                amountTextView.SetText("€ " + (services[position].Amount / 100).ToString("F"), TextView.BufferType.Normal);
            }
            else
            {
                amountTextView.SetText(string.Empty, TextView.BufferType.Normal);
            }

            return view;
        }

        public override MobilityService this[int position]
        {
            get { return services[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return services.Count; }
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
