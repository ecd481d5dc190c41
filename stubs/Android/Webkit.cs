// Stand-in for Android's WebView (Android.Webkit): only what the NorriDor app calls. No page is
// fetched; the view keeps the address and its history.
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using AndroidStandIn;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebView : Android.Views.View
    {
        readonly List<string> history = new List<string>();
        int index = -1;
        WebViewClient client;

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { Settings = new WebSettings(); Focusable = true; }

        public WebSettings Settings { get; private set; }
        public string Url { get { return index >= 0 ? history[index] : null; } }

        public void SetWebViewClient(WebViewClient client) { this.client = client; }

        /// <summary>Records the page; OnPageFinished follows as a later UI step, as when the page has loaded.</summary>
        public void LoadUrl(string url)
        {
            history.RemoveRange(index + 1, history.Count - index - 1);
            history.Add(url);
            index++;
            Finished(url);
        }

        public bool CanGoBack() { return index > 0; }

        public void GoBack()
        {
            if (index <= 0) return;
            index--;
            Finished(history[index]);
        }

        void Finished(string url)
        {
            Host.Current.Post(() => { var c = client; if (c != null) c.OnPageFinished(this, url); });
        }

        /// <summary>A tapped link: the client may take it, else the view loads it.</summary>
        internal void FollowLink(string url)
        {
            var c = client;
            if (c == null || !c.ShouldOverrideUrlLoading(this, url)) LoadUrl(url);
        }
    }
}
