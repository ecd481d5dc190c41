/*
 * Supplies the view that a map marker's info window is drawn with. The window layout is inflated
 * once in the constructor and reused for every marker. GetInfoWindow has Render write the marker's
 * title into that view's title TextView and returns the same view each time.
 */
using System;

using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Util;

using NorriDor.Android.Helpers;
using NorriDor.Android.Adapters;

namespace NorriDor.Android.Screens
{
    class CustomInfoWindowAdapter : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
    {
     
        
        FragmentActivity parent;

        readonly RadioGroup mOptions;
        readonly View mWindow;
        readonly View mContents;

        internal CustomInfoWindowAdapter(FragmentActivity parent)
        {
          
            // Inflated without a parent so the map can use the view as a standalone window.
            mWindow = parent.LayoutInflater.Inflate(Resource.Layout.custom_info_window, null);

        }

        #region IInfoWindowAdapter implementation

        public View GetInfoWindow(Marker marker)
        {
            Render(marker, mWindow);
            return mWindow ;
        }

       

        public View GetInfoContents(Marker marker)
        {
            Render(marker, mContents);
            return mContents;
        
        }

        /// <summary>
        /// Only the title is rendered. A null title clears the text, so the reused view does not
        /// keep the previous marker's title.
        /// </summary>
        private void Render(Marker marker, View view)
        {
            string title = marker.Title;
            TextView titleUi = (TextView)view.FindViewById(Resource.Id.title);
               if (title != null)
                   {
                        // Spannable string allows us to edit the formatting of the text.
                        SpannableString titleText = new SpannableString(title);
                        titleUi.TextFormatted = titleText;

                       
                   } else
                   {
                       titleUi.Text = string.Empty;
                   }
        }
       
        #endregion
	  
    }
}
