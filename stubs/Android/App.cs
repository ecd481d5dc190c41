// Stand-in for Android's application model (Android.App: Application, Activity, TabActivity,
// dialogs): only what the NorriDor app calls. Lifecycle calls come from the device (Host).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace Android.App
{
    public class Application : Context
    {
        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnCreate() { }
    }

    public class Activity : Context
    {
        internal Activity ParentActivity;
        internal bool Resumed, Finishing, Destroyed;

        public Activity() { Window = new Window(this); }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Window = new Window(this); }

        public Window Window { get; private set; }
        public Intent Intent { get; set; }
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }
        public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnContentChanged() { }

        /// <summary>Back calls OnBackPressed, which finishes the activity.</summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            OnBackPressed();
            return true;
        }

        public virtual void OnBackPressed() { Finish(); }

        /// <summary>Leaves the stack after the current UI step; a tab's activity finishes its tab activity.</summary>
        public void Finish()
        {
            if (ParentActivity != null) { ParentActivity.Finish(); return; }
            if (Finishing) return;
            Finishing = true;
            Host.Current.Post(() => Host.Current.Remove(this));
        }

        public void SetContentView(int layoutResID)
        {
            var decor = (ViewGroup)Window.DecorView;
            decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, decor, true);
            OnContentChanged();
        }

        public View FindViewById(int id) { return Window.DecorView.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }

        /// <summary>Runs at once on the UI thread, else posts to it.</summary>
        public void RunOnUiThread(Action action)
        {
            if (Host.Current.OnUiThread) action(); else Host.Current.Post(action);
        }

        /// <summary>
        /// savedInstanceState is always null here, unlike Android, which passes the saved state
        /// when an activity is recreated.
        /// </summary>
        internal void PerformCreate() { OnCreate(null); }

        internal virtual void PerformResume()
        {
            if (Resumed || Destroyed) return;
            // OnStart runs on every resume here and no OnStop ever runs, unlike Android, where
            // OnStart follows only OnCreate or OnStop.
            OnStart();
            OnResume();
            Resumed = true;
        }

        internal virtual void PerformPause()
        {
            if (!Resumed) return;
            Resumed = false;
            OnPause();
        }

        internal virtual void PerformDestroy()
        {
            // No OnDestroy callback runs here, unlike Android, which calls it when an activity is
            // destroyed.
            Destroyed = true;
            Resumed = false;
            Host.Current.Forget(this);
        }
    }

    /// <summary>Shows the current tab's activity (its child) inside the tab content frame.</summary>
    public class TabActivity : Activity
    {
        readonly Dictionary<int, Activity> children = new Dictionary<int, Activity>();
        internal Activity Child;

        public TabHost TabHost
        {
            get
            {
                var host = FindViewById(Android.Resource.Id.tabhost) as TabHost;
                if (host == null) throw new InvalidOperationException("Your content must have a TabHost whose id attribute is 'android.R.id.tabhost'");
                host.Owner = this;
                return host;
            }
        }

        public Activity CurrentActivity { get { return Child; } }
        internal IEnumerable<Activity> Children { get { return children.Values; } }

        internal void ShowTab(TabHost host, TabHost.TabSpec spec, int index)
        {
            if (Child != null) Child.PerformPause();
            var content = host.TabContent;
            content.RemoveAllViews();
            Activity next = null;
            var type = spec.Content.Component;
            if (type != null && typeof(Activity).IsAssignableFrom(type))
            {
                if (!children.TryGetValue(index, out next) || next.Destroyed)
                {
                    next = Host.Current.Create(spec.Content);
                    next.ParentActivity = this;
                    children[index] = next;
                    Child = next;
                    next.PerformCreate();
                }
                var decor = next.Window.DecorView;
                if (decor.ParentGroup != null) decor.ParentGroup.RemoveAllViews();
                content.AddView(decor);
            }
            Child = next;
            if (next != null && Resumed) next.PerformResume();
        }

        internal override void PerformResume()
        {
            if (Resumed || Destroyed) return;
            base.PerformResume();
            if (Child != null) Child.PerformResume();
        }

        internal override void PerformPause()
        {
            if (Child != null) Child.PerformPause();
            base.PerformPause();
        }

        internal override void PerformDestroy()
        {
            foreach (var c in children.Values) if (!c.Destroyed) c.PerformDestroy();
            base.PerformDestroy();
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal readonly Context Owner;
        public Dialog(Context context) { Owner = context; Cancelable = true; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        /// <summary>
        /// The flag is ignored here, whereas in Android it lets a touch outside the dialog cancel
        /// it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void Show() { IsShowing = true; Host.Current.DialogShown(this, true); }
        public void Hide() { IsShowing = false; Host.Current.DialogShown(this, false); }
        public void Dismiss() { Hide(); }
    }

    public class AlertDialog : Dialog
    {
        internal readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> ButtonList = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        protected AlertDialog(Context context) : base(context) { }

        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public IList<string> Buttons { get { return ButtonList.ConvertAll(b => b.Key); } }
        public void SetMessage(string message) { Message = message; }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title, message;
            bool cancelable = true;
            readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

            public Builder(Context context) { this.context = context; }
            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return Button(text, handler); }
            /// <summary>
            /// Positive and negative buttons go into one list in call order, so setting either kind
            /// twice adds a second button; in Android each kind has one slot that a later call
            /// replaces.
            /// </summary>
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return Button(text, handler); }

            Builder Button(string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler));
                return this;
            }

            public AlertDialog Create()
            {
                var d = new AlertDialog(context) { Title = title, Message = message };
                d.SetCancelable(cancelable);
                d.ButtonList.AddRange(buttons);
                return d;
            }

            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            return Show(context, title, message, indeterminate, false);
        }

        /// <summary>
        /// indeterminate is ignored here, while Android uses it to choose a spinner over a progress
        /// bar.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var d = new ProgressDialog(context) { Title = title, Message = message };
            d.SetCancelable(cancelable);
            d.Show();
            return d;
        }
    }
}
