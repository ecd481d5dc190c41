// Stand-in for Android's Context, Intent, BroadcastReceiver and Resources (Android.Content,
// Android.Content.Res): only what the NorriDor app calls.
using System;
using Android.OS;
using Android.Runtime;
using AndroidStandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";

        protected Context() { }
        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Android.Content.Res.Resources Resources { get { return Host.Current.Resources; } }
        public Android.Content.Res.AssetManager Assets { get { return Host.Current.Assets; } }
        public Context ApplicationContext { get { return Host.Current.App; } }

        public void StartActivity(Intent intent) { Host.Current.StartActivity(intent); }
        public void StartActivity(Type type) { StartActivity(new Intent(this, type)); }
        public Java.Lang.Object GetSystemService(string name) { return Host.Current.GetSystemService(name); }
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { return Host.Current.RegisterReceiver(this, receiver, filter); }
        public void UnregisterReceiver(BroadcastReceiver receiver) { Host.Current.UnregisterReceiver(receiver); }
    }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionCall = "android.intent.action.CALL";

        internal Type Component;
        Bundle extras;

        public Intent() { }
        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }
        public Bundle Extras { get { return extras; } }

        public Intent SetClass(Context packageContext, Type type) { Component = type; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent PutExtra(string name, string value) { return Put(name, value); }
        public Intent PutExtra(string name, int value) { return Put(name, value); }
        public string GetStringExtra(string name) { return extras == null ? null : extras.GetString(name); }
        public int GetIntExtra(string name, int defaultValue)
        {
            object v;
            return extras != null && extras.Values.TryGetValue(name, out v) && v is int ? (int)v : defaultValue;
        }

        Intent Put(string name, object value)
        {
            if (extras == null) extras = new Bundle();
            extras.Values[name] = value;
            return this;
        }

        public override string ToString()
        {
            return "Intent {" + (Action != null ? " act=" + Action : "") + (Data != null ? " dat=" + Data : "")
                + (Component != null ? " cmp=" + Component.Name : "") + (extras != null ? " (has extras)" : "") + " }";
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { Action = action; }
        internal string Action { get; private set; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; private set; }
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; }
    }

    /// <summary>Looks resources up in the files under Resources/ beside the app (see ResTable).</summary>
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        internal Resources() { }

        public Android.Util.DisplayMetrics DisplayMetrics { get { return Host.Current.Metrics; } }
        /// <summary>
        /// Each read builds a new Configuration holding only the locale, so changing it does
        /// nothing until it is passed to UpdateConfiguration; Android returns the resources' own
        /// configuration object.
        /// </summary>
        public Configuration Configuration { get { return new Configuration { Locale = new Java.Util.Locale(Host.Current.ResLanguage) }; } }

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            // Only the locale's language is kept and the metrics argument is ignored here, unlike
            // Android, which applies the whole configuration and the metrics.
            if (config != null && config.Locale != null) Host.Current.ResLanguage = config.Locale.Language;
        }

        public string GetText(int id) { return Host.Current.Res.GetString(id); }
        public string GetString(int id) { return Host.Current.Res.GetString(id); }
        public Android.Graphics.Color GetColor(int id) { return Host.Current.Res.GetColor(id); }
    }

    /// <summary>The files under Assets/ beside the app.</summary>
    public class AssetManager : Java.Lang.Object
    {
        readonly string dir;
        internal AssetManager(string dir) { this.dir = dir; }
        internal string PathOf(string fileName)
        {
            var path = System.IO.Path.Combine(dir, fileName);
            if (!System.IO.File.Exists(path)) throw new System.IO.FileNotFoundException("Asset not found: " + fileName, fileName);
            return path;
        }
    }
}
