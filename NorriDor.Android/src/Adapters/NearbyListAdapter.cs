/*
 * Lists nearby partners with their full name, distance in kilometres and a fuel-type icon chosen
 * from the merchant category. A section index is built once in the constructor, keyed on each
 * partner's Id as text with the first position of each Id, so duplicate Ids collapse into one
 * section. GetView reuses rows, so every field, including the icon, is set or cleared on each
 * call.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NorriDor.Business.NearbyService;

namespace NorriDor.Android.Adapters
{
    public class NearbyListAdapter : BaseAdapter<Partner>, global::Android.Widget.ISectionIndexer
    {
        protected Activity context = null;
        protected IList<Partner> partners = new List<Partner>();
        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        private Dictionary<string, int> alphaIndexer;

        public NearbyListAdapter(Activity context, IList<Partner> partners)
        {
            this.context = context;
            this.partners = partners;

            alphaIndexer = new Dictionary<string, int>();

            if (partners != null)
            {
                for (int x = 0; x < partners.Count; x++)
                {
                    // The key is Id as text, so partners are sectioned by identifier rather than
                    // by name.
                    var itemName = partners[x].Id.ToString();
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
            var partner = partners[position];
            var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.PartnerListItem, parent, false)) as LinearLayout;
            
            var nameTextView = view.FindViewById<TextView>(Resource.Id.serviceName);
            nameTextView.SetText(partners[position].FullName, TextView.BufferType.Normal);

            var distanceTextView = view.FindViewById<TextView>(Resource.Id.amount);
            // Converts the distance to decimal and rounds to two places; decimal rounding goes to
            // the even digit at midpoints, so 2.345 becomes 2.34 and 3.14159 becomes 3.14, then "
            // km" is appended.
            var distanceInKm = System.Math.Round( Convert.ToDecimal(partners[position].DistanceInKm), 2) + " km";
            distanceTextView.SetText(distanceInKm, TextView.BufferType.Normal);

            var image = view.FindViewById<ImageView>(Resource.Id.pumpimage);
            // Lower-casing makes the match ignore case, so FUELA and FuelA both select the first
            // icon; MerchantCategory must not be null.
            var merchantTag = partner.MerchantCategory.ToLower();
            if (merchantTag == "fuela" )
            {
                image.SetImageResource(Resource.Drawable.ExtraPlusSmall);
            } else 
            if (merchantTag == "fuelb" )
            {
                image.SetImageResource(Resource.Drawable.ExtraSmall);
            } else 
            if (merchantTag == "fuelc" )
            {
                image.SetImageResource(Resource.Drawable.DieselSmall);
            }
            else
            {
                // Clearing the drawable keeps a recycled row from showing the previous partner's
                // icon when the category matches none of the three.
                image.SetImageDrawable(null);
            }
      
            return view;
        }

        public override Partner this[int position]
        {
            get { return partners[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return partners.Count; }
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
