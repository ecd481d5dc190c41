/*
 * Supplies rows for a location search list, where each entry is shown as a street-and-city pair,
 * as a single name, or as a prompt to use the current location. The constructor seeds the list
 * with one entry that has empty names and -180 for both coordinates, and the prompt row appears
 * for any entry whose isValidLocation check fails. The public locations list is the data source
 * read by the indexer, Count and GetView, so callers change the rows by editing it.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using NorriDor.Business.Managers;

namespace NorriDor.Android.Adapters
{
    public class SearchLocationAdapter : BaseAdapter<SearchLocation>
    {
        protected Activity context = null;
        protected string useMyCurrentLocationString;
        /// <summary>
        /// Public and mutable; the seeded entry stays at position 0 unless a caller removes it.
        /// </summary>
        public List<SearchLocation> locations = new List<SearchLocation>();

        /// <summary>
        /// The prompt text is stored here and only used when a row's location is not valid.
        /// </summary>
        public SearchLocationAdapter(Activity context, string useCurrentLocationString)
        {
            this.context = context;
            locations.Add(new SearchLocation(string.Empty, string.Empty, string.Empty, string.Empty, -180d, -180d));
            useMyCurrentLocationString = useCurrentLocationString;
        }

        #region implemented abstract members of BaseAdapter

        public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
        {
            // A new row is inflated on every call; convertView is not reused.
            var view = context.LayoutInflater.Inflate(Resource.Layout.SearchLocationItem, parent, false) as LinearLayout;

            var textView = view.FindViewById<TextView>(Resource.Id.setKilometerstandServicesTextView);

            var streetTextView = view.FindViewById<TextView>(Resource.Id.txtStreetLevelName);
            var cityTextView = view.FindViewById<TextView>(Resource.Id.txtCityLevelName);

            var imgLocationBtn = view.FindViewById<ImageView>(Resource.Id.imgCurrentLocation);

            SearchLocation location = locations[position];

            if (location.isValidLocation())
            {
                imgLocationBtn.Visibility = ViewStates.Invisible;

                // Both names present: street and city go on their own lines and the single-line
                // view is hidden.
                if (location.StreetLevelName().Length >0 && location.CityLevelName().Length > 0)
                {
                    textView.Visibility = ViewStates.Invisible;
                    cityTextView.Visibility = ViewStates.Visible;
                    streetTextView.Visibility = ViewStates.Visible;

                    streetTextView.SetText(location.StreetLevelName(), TextView.BufferType.Normal);
                    cityTextView.SetText(location.CityLevelName(), TextView.BufferType.Normal);
                }
                else
                {
                    // One or neither name present: the single line shows the city if it is
                    // non-empty, otherwise the street, which may be empty as well.
                    textView.Visibility = ViewStates.Visible;
                    streetTextView.Visibility = ViewStates.Invisible;
                    cityTextView.Visibility = ViewStates.Invisible;

                    if (location.CityLevelName().Length >0)
                    {
                        textView.SetText(location.CityLevelName(), TextView.BufferType.Normal);
                    }
                    else
                    {
                        textView.SetText(location.StreetLevelName(), TextView.BufferType.Normal);                    
                    }
                }
                // Valid rows use black text with padding of 5 on left and right.
                textView.SetTextColor(new Color (0,0,0));
                textView.SetPadding(5, 0, 5, 0);
                streetTextView.SetPadding(5, 0, 5, 0);
                cityTextView.SetPadding(5, 0, 5, 0);
            }
            else
            {
                // The prompt row shows the text given to the constructor in blue (0, 180, 224),
                // padded 60 on the left while the image is visible.
                textView.SetText(useMyCurrentLocationString, TextView.BufferType.Normal);
                textView.SetTextColor(new Color(0, 180, 224));
                textView.SetPadding(60, 0, 5,0);
                imgLocationBtn.Visibility = ViewStates.Visible;
             
                //Hide rest
                textView.Visibility = ViewStates.Visible;
                streetTextView.Visibility = ViewStates.Invisible;
                cityTextView.Visibility = ViewStates.Invisible;
            }

            return view;
        }

        public override SearchLocation this[int position]
        {
            get { return locations[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return locations.Count; }
        }

        #endregion
    }
}
