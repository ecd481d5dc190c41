/*
 * Shows a fixed journey-planner page in a WebView, covered by a loading dialog. OnCreate creates
 * and shows the dialog, enables JavaScript and starts the load. The nested client keeps link
 * navigation inside the same view and closes the dialog whenever a page finishes. The dialog is
 * held in a static field because the nested client has no reference to the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using NorriDor.Business;
using NorriDor.Business.Managers;
using NorriDor.Business.BL;
using NorriDor.Business.NearbyService;
using Android.Webkit;

namespace NorriDor.Android.Screens
{
	[Activity(Theme = "@style/Theme.Splash", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class Route9292OVScreen : BaseScreen
	{
		private const int PartnerCategoryId = 2;
		private NearByResponse nearbyresponse;
		/// <summary>
		/// Static so the nested client can reach it; the OnCreate of a newer instance replaces it.
		/// </summary>
		private static ProgressDialog customProgress;

    public Route9292OVScreen ()
    {
    }

    protected override void OnCreate(Bundle bundle)
    {
        base.OnCreate (bundle);
        SetContentView (NorriDor.Android.Resource.Layout.Route9292OVScreen);

        var webView = FindViewById<WebView>(NorriDor.Android.Resource.Id.RouteWebView);
   		// Created and shown before the load starts, so it covers the first page until
   		// OnPageFinished runs.
   		customProgress = new ProgressDialog(this);
        customProgress.SetMessage (Resources.GetText (NorriDor.Android.Resource.String.loading));
        customProgress.Show ();
       
        webView.Settings.JavaScriptEnabled = true;
        webView.LoadUrl ("http://m.ns.nl/planner.action?lang=nl");
        webView.HorizontalScrollBarEnabled = false;
        webView.VerticalScrollBarEnabled = false;
        // Without this client, links would leave the WebView, and the dialog would never be closed
        // when the page finishes.
        webView.SetWebViewClient(new HelloWebViewClient());

    }

		protected override void OnResume() 
		{
			// The dialog is shown in OnCreate, where the page load starts, and dismissed when a page
			// finishes loading, so a resume without a new load does not show it.
			base.OnResume();
		}
		
		private class  HelloWebViewClient : WebViewClient
		{
			/// <summary>
			/// Loads each link in the same view and returns true to keep the navigation inside the
			/// app.
			/// </summary>
			public override bool ShouldOverrideUrlLoading (WebView view, string url)
			{
				view.LoadUrl(url);
				return true;
			}

			/// <summary>
			/// Runs for every finished page, including pages reached through links, so Dismiss may
			/// run on a dialog that is already closed.
			/// </summary>
			public override void OnPageFinished (WebView view, string url)
			{
				customProgress.Dismiss();
			}
		}
	}
}
