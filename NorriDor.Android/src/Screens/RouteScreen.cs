/*
 * Hosts two tabs, RouteMapScreen for car and walking routes and Route9292OVScreen for public
 * transport. Each tab has a custom indicator inflated from the same layout, with its title also
 * used as the tab tag. The integer extra "Id" chooses the starting tab, and tab 0 is used when the
 * extra is absent. After each tab change the selected title is enlarged and the others shrink.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using NorriDor.Business.BL;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.Provider;
using Android.Content;
using Android.Views;
using Android.Text;
using Android.Graphics;
using Android.Views.InputMethods;
using Uri = Android.Net.Uri;
using Location = Android.Locations.Location;
using NorriDor.Android.Adapters;
using NorriDor.Business.RouteService;
using NorriDor.Business.Managers;
using Android.Util;
using Object = Java.Lang.Object;
using Math = Java.Lang.Math;
using System.Runtime;
using UALocation = Android.Locations.Location;

namespace NorriDor.Android.Screens
{
	[Activity(ScreenOrientation=global::Android.Content.PM.ScreenOrientation.Portrait)]		
	public class RouteScreen: TabActivity
	{
		public RouteScreen ()
		{
		
		}	
		
		protected override void OnCreate (Bundle bundle)
		{						
			base.OnCreate (bundle);	
			SetContentView(Resource.Layout.RouteScreen);
			
			global::Android.Widget.TabHost.TabSpec spec;
			Intent intent = new Intent(this, typeof(RouteMapScreen));
			
			intent.AddFlags(ActivityFlags.NewTask);
			// Each tab inflates its own indicator, because one view can't serve as the indicator
			// of two tabs.
			View tabIndicator1 = LayoutInflater.From(this.TabHost.Context).Inflate(Resource.Drawable.RouteIndicator, null);			
			TextView title1 = (TextView) tabIndicator1.FindViewById(Resource.Id.title);
			title1.Text = this.Resources.GetText(Resource.String.vervoersmiddelen);
			// 16 marks the tab that is selected by default. Title sizes are only recalculated when
			// TabChanged fires, so starting on tab 1 leaves this size in place until the first
			// switch.
			title1.TextSize = 16;
			global::Android.Graphics.Color blue = this.Resources.GetColor(Resource.Color.blue);
			title1.SetTextColor(blue);
			spec = TabHost.NewTabSpec(this.Resources.GetText(Resource.String.vervoersmiddelen));			
			spec.SetIndicator(tabIndicator1);
			spec.SetContent(intent);
			TabHost.AddTab(spec);
			
			intent = new Intent(this, typeof(Route9292OVScreen));
			intent.AddFlags(ActivityFlags.NewTask);
			View tabIndicator2 = LayoutInflater.From(this.TabHost.Context).Inflate(Resource.Drawable.RouteIndicator, null);						
			
			TextView title2 = (TextView) tabIndicator2.FindViewById(Resource.Id.title);
			title2.Text = this.Resources.GetText(Resource.String.openbaar_vervoer);			
			title2.TextSize = 14;
			title2.SetTextColor(Color.ParseColor("#522669"));
			
			spec = TabHost.NewTabSpec(this.Resources.GetText(Resource.String.openbaar_vervoer));			
			spec.SetIndicator(tabIndicator2);
			spec.SetContent(intent);
			TabHost.AddTab(spec);			
			
			// The extra is read as a tab index. A missing extra returns -1, which maps to tab 0.
			int id = Intent.GetIntExtra("Id", -1);
			
			if(id == -1)
			{
				TabHost.CurrentTab = 0;
			}
			else
			{
				TabHost.CurrentTab = id;
			}
				
			// Sets every indicator background to white, replacing the default tab styling.
			for(int i = 0; i < TabHost.TabWidget.ChildCount; i++)
				TabHost.TabWidget.GetChildAt(i).SetBackgroundColor(Color.ParseColor("#ffffff"));
				
			TabHost.TabWidget.SetCurrentTab(TabHost.CurrentTab);
			
			// On every change, all titles are reset to 14 and then the current one is set to 16,
			// so exactly one title is large.
			TabHost.TabChanged += delegate(object sender, TabHost.TabChangeEventArgs args) { 
			
				for(int i = 0; i < TabHost.TabWidget.ChildCount; i++)	{
					TextView title = (TextView) TabHost.TabWidget.GetChildAt(i).FindViewById(Resource.Id.title);
					title.TextSize = 14;
				}
				
				TextView mytitle = (TextView) TabHost.TabWidget.GetChildAt(TabHost.CurrentTab).FindViewById(Resource.Id.title);
				mytitle.TextSize = 16;
			};
		}
	}
}
