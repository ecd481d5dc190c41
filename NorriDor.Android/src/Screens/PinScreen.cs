/*
 * Shows a web page whose address is fetched by BalanceManager.GetPinUrl on a background thread.
 * OnCreate loads the layout and starts the fetch, and ShowWebView then runs on the UI thread. It
 * loads the address with JavaScript enabled, or shows the error message in a dialog. Links open
 * inside the same WebView, and Back steps through its history before leaving the screen.
 */
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NorriDor.Business;
using NorriDor.Business.Managers;
using NorriDor.Business.BL;
using NorriDor.Business.BalanceService;

namespace NorriDor.Android.Screens
{
	[Activity(Label = "My Activity", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class PinScreen : Activity
	{

		WebView webView;

		private class  HelloWebViewClient : WebViewClient
		{
			/// <summary>
			/// Loads every link in this view and returns true, so the system does not hand the link
			/// to another app.
			/// </summary>
			public override bool ShouldOverrideUrlLoading(WebView view, string url)
			{
				view.LoadUrl(url);
				return true;
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (NorriDor.Android.Resource.Layout.PinScreen);
			webView = FindViewById<WebView>(NorriDor.Android.Resource.Id.PinWebView);

			Thread thread = new Thread (() => 
			{
				var result = BalanceManager.GetPinUrl();
				RunOnUiThread (() => 
				{
					ShowWebView(result);
				});
			});
			thread.Start ();

		}

		public void ShowWebView(PinRequestResponse result)
		{

			// An empty ErrorMessage means the fetch succeeded and Url is the address to load.
			if (string.IsNullOrEmpty(result.ErrorMessage)) {
				webView.Settings.JavaScriptEnabled = true;
				webView.LoadUrl(result.Url);
				webView.HorizontalScrollBarEnabled = false;
				webView.VerticalScrollBarEnabled = false;
				webView.SetWebViewClient(new HelloWebViewClient());

			} else {
				// The dialog is cancelable, so the user can close it; the WebView stays empty in
				// that case.
				ProgressDialog.Show(this, "Error", result.ErrorMessage, true, true).Show();
			}

		}

		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			// Back moves through the web history first; only with no history left does the
			// activity handle the key.
			if (keyCode == Keycode.Back && webView.CanGoBack())
			{
				webView.GoBack();
				return true;
			}
			return base.OnKeyDown(keyCode, e);
		}
	}
}
