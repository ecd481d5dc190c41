/*
 * Fills a menu list whose rows show an HTML-rendered title, an HTML-rendered description and an
 * icon, all chosen by row position. Titles and descriptions come from two parallel lists and icons
 * from a fixed table of six drawables, so the three must line up index by index. The constructor
 * also builds a title-based section index, recording the first position of each distinct title,
 * and GetSectionForPosition returns 1 for every row.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NorriDor.Business.BalanceService;
using Android.Graphics;
using Android.Content;

namespace NorriDor.Android.Adapters
{
    public class MenuListAdapter : BaseAdapter<string>, global::Android.Widget.ISectionIndexer
    {
        protected Activity context = null;
        protected IList<string> list = new List<string>();
        protected IList<string> descriptions = new List<string>();
        /// <summary>
        /// Icons are picked by row position, so the titles list may hold at most six entries: row 0
        /// gets the first drawable and row 5 the last.
        /// </summary>
        protected int[] itemPictures = new int[]{ Resource.Drawable.ic_action_account, 
                                              Resource.Drawable.ic_action_creditcard,
                                              Resource.Drawable.ic_action_group,
                                              Resource.Drawable.ic_action_book,
                                              Resource.Drawable.ic_action_road,
                                              Resource.Drawable.ic_action_gear};

        
        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        private Dictionary<string, int> alphaIndexer;

        public MenuListAdapter(Activity context, IList<string> list, IList<string> descriptions)
        {
            this.context = context;
            this.list = list;
            // descriptions is read with the same positions as list, so it must be at least as
            // long; its length is not checked here.
            this.descriptions = descriptions;
            alphaIndexer = new Dictionary<string, int>();

            if (list != null)
            {
                for (int x = 0; x < list.Count; x++)
                {
                    var itemName = list[x];
                    if (alphaIndexer.ContainsKey(itemName))
                        continue;
                    alphaIndexer.Add(itemName, x);
                }

                // Sections are the distinct titles; a title that repeats points to its first row
                // only.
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
            var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.MenuListItem, parent, false)) as RelativeLayout;
            // Title and description share this bold font, loaded from the asset folder on each
            // bind.
            Typeface boldTypeface = Typeface.CreateFromAsset(context.Assets, "Fonts/HelveticaNeueLTPro-Bd.otf");

            var nameTextView = view.FindViewById<TextView>(Resource.Id.MenuItemTopText);

            nameTextView.SetTypeface(boldTypeface, TypefaceStyle.Normal);
            // Html.FromHtml renders HTML tags in the strings instead of showing them as text.
            nameTextView.SetText(Html.FromHtml(list[position]), TextView.BufferType.Normal);

            var descTextView = view.FindViewById<TextView>(Resource.Id.MenuItemBottomText);

            descTextView.SetTypeface(boldTypeface, TypefaceStyle.Normal);
            descTextView.SetText(Html.FromHtml(descriptions[position]), TextView.BufferType.Normal);

            var itemImage = view.FindViewById<ImageView>(Resource.Id.MenuItemImage);
          
            // Setting the icon from the table replaces whatever image a reused row held.
            itemImage.SetImageResource(itemPictures[position]);

            return view;
        }

        public override string this[int position]
        {
            get { return list[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return list.Count; }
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
