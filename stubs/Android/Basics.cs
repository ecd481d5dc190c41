// Stand-in for Android's small value types and attributes (Android.OS, Android.Util, Android.Net.Uri,
// Android.Content.PM, Android.App attributes, Android.Resource): only what the NorriDor app calls.
using System;
using System.Collections.Generic;

namespace Android
{
    /// <summary>The framework's own resource ids, used by TabActivity layouts.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int tabcontent = 0x01020011;
            public const int tabhost = 0x01020012;
            public const int tabs = 0x01020013;
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public bool ContainsKey(string key) { return Values.ContainsKey(key); }
        public string GetString(string key) { object v; return Values.TryGetValue(key, out v) ? v as string : null; }
        public override string ToString() { return "Bundle[" + string.Join(", ", Values) + "]"; }
    }

    public interface IBinder { }
    internal class Binder : Java.Lang.Object, IBinder { }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }
    }

    /// <summary>Logcat: lines go to the device's log.</summary>
    public static class Log
    {
        public static int Debug(string tag, string msg) { return AndroidStandIn.Host.Current.Log("D/" + tag + ": " + msg); }
        public static int Info(string tag, string msg) { return AndroidStandIn.Host.Current.Log("I/" + tag + ": " + msg); }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public override string ToString() { return text; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }

    [Flags]
    public enum ConfigChanges { Locale = 0x4, Orientation = 0x80 }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Theme { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; private set; }
        public int Priority { get; set; }
    }
}

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute { }
}
