// The device: runs the app on the Android stand-in, prints its screen and takes commands. Tests
// drive this class in-process; Program wraps it as a console program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Locations;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace AndroidStandIn
{
    public sealed class Device : IDisposable
    {
        readonly Host host;

        /// <summary>Loads the app; its Resources/ and Assets/ folders are found beside the dll.</summary>
        public Device(string appAssemblyPath) { host = new Host(appAssemblyPath); }

        /// <summary>Makes the [Application], runs OnCreate, starts the MainLauncher activity; returns the screen once idle.</summary>
        public string Boot()
        {
            host.Invoke(host.BootApp);
            WaitIdle();
            return Screen();
        }

        public Activity Top { get { return host.Top; } }
        /// <summary>The innermost visible activity (the current tab's activity, if any).</summary>
        public Activity Current { get { return host.VisibleChain().LastOrDefault(); } }
        public IList<string> OpenedOutside { get { lock (host.Sync) return host.OpenedOutside.ToList(); } }
        public IList<IDictionary<string, string>> AnalyticsHits { get { lock (host.Sync) return host.Hits.ToList(); } }
        public IList<Dialog> Dialogs { get { return host.ShowingDialogs(); } }
        public IList<string> Log { get { lock (host.LogLines) return host.LogLines.ToList(); } }
        public string LastCrash { get { return host.LastCrash; } }
        /// <summary>Called at once when a worker thread crashes (the process is about to end).</summary>
        public Action<string> OnFatal { set { host.FatalSink = value; } }

        /// <summary>The view with this id name on screen (including tab activities and a shown info window).</summary>
        public View FindView(string idName)
        {
            var all = Views().Where(v => v.Id != View.NoId && host.Res.IdName(v.Id) == idName).ToList();
            return all.FirstOrDefault(v => v.Shown) ?? all.FirstOrDefault();
        }

        public T FindView<T>(string idName) where T : View { return FindView(idName) as T; }

        /// <summary>Waits (up to 15 s) until no UI work is queued or running, no progress dialog shows and no app thread runs.</summary>
        public bool WaitIdle()
        {
            var end = DateTime.UtcNow.AddSeconds(15);
            while (DateTime.UtcNow < end)
            {
                if (host.IsIdle(150)) return true;
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>Runs one command and returns the screen once idle (preceded by an error or note line, if any).</summary>
        public string Run(string command)
        {
            var line = (command ?? "").Trim();
            if (line == "quit") { Dispose(); return "bye"; }
            string message;
            try { message = Execute(line); }
            catch (FormatException) { message = "error: bad number in '" + line + "'"; }
            var idle = WaitIdle();
            var screen = Screen();
            if (!idle) screen = "(still busy after 15 s)\n" + screen;
            return message == null ? screen : message + "\n" + screen;
        }

        public string Screen()
        {
            if (host.Ended) return Print();
            string s = null;
            if (!host.Invoke(() => s = Print())) return "(the UI thread does not respond)\n";
            return s ?? Print();
        }

        public void Dispose() { host.Stop(); }

        // ---- commands

        string Execute(string line)
        {
            var parts = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            var cmd = parts.Length > 0 ? parts[0] : "";
            var arg = parts.Length > 1 ? parts[1].Trim() : "";
            var args = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (cmd == "wait") return null;
            if (host.Ended) return "error: the app has ended";
            switch (cmd)
            {
                case "network":
                    if (arg != "wifi" && arg != "mobile" && arg != "none") return "error: network wifi|mobile|none";
                    host.SetNetwork(arg);
                    return null;
                case "location":
                    if (arg == "off") { host.SetLocation(null); return null; }
                    if (args.Length != 2) return "error: location LAT LON, or location off";
                    host.SetLocation(new Location(LocationManager.GpsProvider)
                    {
                        Latitude = double.Parse(args[0], CultureInfo.InvariantCulture),
                        Longitude = double.Parse(args[1], CultureInfo.InvariantCulture)
                    });
                    return null;
                case "playservices":
                    if (arg != "on" && arg != "off") return "error: playservices on|off";
                    host.PlayServices = arg == "on";
                    return null;
                case "start":
                    var type = host.AppTypes.FirstOrDefault(t => t.Name == arg && typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract);
                    if (type == null) return "error: no activity class '" + arg + "' in the app";
                    host.StartActivity(new Intent(host.App, type));
                    return null;
                case "background":
                    var seconds = double.Parse(arg, CultureInfo.InvariantCulture);
                    return OnUi(() => { host.Background(seconds); return null; });
                case "push": return OnUi(() => Push(args));
                case "back": return OnUi(Back);
                case "dialog": return OnUi(() => PressDialogButton(arg));
                case "tap": case "type": case "check": case "item": case "tab": case "link": case "marker": case "infowindow":
                    return OnUi(() => host.ShowingDialogs().Count > 0 ? "error: a dialog is showing; use 'dialog BUTTON' or 'back'" : Touch(cmd, arg, args));
                default:
                    return "error: unknown command '" + cmd + "'";
            }
        }

        string OnUi(Func<string> f)
        {
            string result = null;
            if (!host.Invoke(() => result = f())) return "error: the UI thread does not respond";
            return result;
        }

        string Touch(string cmd, string arg, string[] args)
        {
            if (cmd == "tab") return SwitchTab(arg);
            if (cmd == "link")
            {
                var web = Views().OfType<WebView>().FirstOrDefault(w => w.Shown);
                if (web == null) return "error: no web page on screen";
                web.FollowLink(arg);
                return null;
            }
            if (cmd == "marker" || cmd == "infowindow") return Map(cmd, args);

            var id = cmd == "tap" || cmd == "check" ? arg : args.Length > 0 ? args[0] : "";
            var v = FindView(id);
            if (v == null) return "error: no view '" + id + "' on screen";
            if (!v.Shown) return "error: view '" + id + "' is not visible";
            if (!v.Enabled) return "note: view '" + id + "' is disabled; nothing happens";
            switch (cmd)
            {
                case "tap":
                    if (v is EditText) v.RequestFocus();
                    v.PerformClick();
                    return null;
                case "check":
                    if (!(v is CheckBox)) return "error: '" + id + "' is not a CheckBox";
                    v.PerformClick();
                    return null;
                case "type":
                    var edit = v as EditText;
                    if (edit == null) return "error: '" + id + "' is not an EditText";
                    edit.RequestFocus();
                    edit.Text = arg.Length > id.Length ? arg.Substring(id.Length).TrimStart() : "";
                    return null;
                default: // item
                    var list = v as ListView;
                    if (list == null) return "error: '" + id + "' is not a ListView";
                    var n = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : -1;
                    if (list.Adapter == null || n < 0 || n >= list.Adapter.Count) return "error: list '" + id + "' has no row " + n;
                    list.PerformItemClick(list.Adapter.GetView(n, null, list), n, list.Adapter.GetItemId(n));
                    return null;
            }
        }

        string SwitchTab(string label)
        {
            var seen = new List<string>();
            foreach (var a in host.VisibleChain().OfType<TabActivity>())
            {
                var tabs = a.FindViewById(Android.Resource.Id.tabhost) as TabHost;
                if (tabs == null || !tabs.Shown) continue;
                for (int i = 0; i < tabs.Tabs.Count; i++)
                {
                    var l = TabLabel(tabs.Tabs[i]);
                    seen.Add(l);
                    if (string.Equals(l, label, StringComparison.OrdinalIgnoreCase) || string.Equals(tabs.Tabs[i].Tag, label, StringComparison.OrdinalIgnoreCase))
                    {
                        tabs.CurrentTab = i;
                        return null;
                    }
                }
            }
            return "error: no tab '" + label + "' (tabs: " + string.Join(", ", seen) + ")";
        }

        string Map(string cmd, string[] args)
        {
            var surface = Views().OfType<MapSurface>().FirstOrDefault(s => s.Shown);
            if (surface == null) return "error: no map on screen";
            var map = surface.Map;
            var n = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : -1;
            if (n < 0 || n >= map.Markers.Count) return "error: the map has no marker " + n;
            var marker = map.Markers[n];
            if (cmd == "marker") { map.ShowInfoWindow(marker, surface.Context); return null; }
            if (map.InfoMarker != marker) return "error: the info window of marker " + n + " is not shown (tap the marker first)";
            if (map.Listener != null) map.Listener.OnInfoWindowClick(marker);
            return null;
        }

        string PressDialogButton(string text)
        {
            var dialogs = host.ShowingDialogs();
            for (int i = dialogs.Count - 1; i >= 0; i--)
            {
                var d = dialogs[i] as AlertDialog;
                if (d == null) continue;
                var b = d.ButtonList.FindIndex(x => string.Equals(x.Key, text, StringComparison.OrdinalIgnoreCase));
                if (b < 0) continue;
                var handler = d.ButtonList[b].Value;
                if (handler != null) handler(d, new DialogClickEventArgs(-1 - b));
                d.Dismiss();
                return null;
            }
            return "error: no dialog button '" + text + "' on screen";
        }

        /// <summary>Back cancels a showing dialog; else the key goes to the innermost activity first.</summary>
        string Back()
        {
            var dialogs = host.ShowingDialogs();
            if (dialogs.Count > 0)
            {
                var d = dialogs.Last();
                if (!d.Cancelable) return "note: the dialog can't be cancelled; back does nothing";
                d.Dismiss();
                return null;
            }
            var chain = host.VisibleChain();
            for (int i = chain.Count - 1; i >= 0; i--)
                if (chain[i].OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back))) break;
            return null;
        }

        string Push(string[] pairs)
        {
            var push = Xamarin.UrbanAirship.Push.PushManager.Shared();
            if (push == null || push.IntentReceiver == null) return "error: the app has no push IntentReceiver";
            var intent = new Intent("com.urbanairship.push.NOTIFICATION_OPENED");
            intent.PutExtra("com.urbanairship.push.PUSH_ID", Guid.NewGuid().ToString());
            foreach (var p in pairs)
            {
                var eq = p.IndexOf('=');
                if (eq <= 0) return "error: push KEY=VALUE ...";
                intent.PutExtra(p.Substring(0, eq), p.Substring(eq + 1));
            }
            var receiver = (BroadcastReceiver)Activator.CreateInstance(push.IntentReceiver.Type, true);
            var air = Xamarin.UrbanAirship.UAirship.Shared();
            receiver.OnReceive(air != null ? air.ApplicationContext : host.App, intent);
            return null;
        }

        // ---- the screen

        IEnumerable<View> Views()
        {
            var top = host.Top;
            if (top == null) yield break;
            foreach (var v in top.Window.DecorView.Tree())
            {
                yield return v;
                var m = v as MapSurface;
                if (m != null && m.Map.InfoView != null) foreach (var w in m.Map.InfoView.Tree()) yield return w;
            }
        }

        string Print()
        {
            var sb = new StringBuilder();
            if (host.LastCrash != null)
            {
                var lines = host.LastCrash.Split('\n').Where(l => !l.Contains(" AndroidStandIn.")).ToArray();
                sb.AppendLine("CRASH: " + string.Join("\n  ", lines.Take(12).Select(l => l.TrimEnd())));
                if (lines.Length > 12) sb.AppendLine("  ...");
            }
            if (host.Ended) sb.AppendLine("(the app has ended)");
            else
            {
                var top = host.Top;
                if (top == null) sb.AppendLine("(no activity)");
                else
                {
                    sb.AppendLine("== " + top.GetType().Name);
                    PrintView(sb, top.Window.DecorView, 1, top);
                }
                foreach (var d in host.ShowingDialogs())
                {
                    var a = d as AlertDialog;
                    var s = d is ProgressDialog ? "progress:" : "dialog:";
                    if (a != null && !string.IsNullOrEmpty(a.Title)) s += " \"" + Esc(a.Title) + "\"";
                    if (a != null) s += " \"" + Esc(a.Message) + "\"" + string.Concat(a.Buttons.Select(b => " [" + b + "]"));
                    sb.AppendLine(s);
                }
            }
            foreach (var o in OpenedOutside) sb.AppendLine("opened outside: " + o);
            foreach (var h in AnalyticsHits) sb.AppendLine("analytics: " + string.Join(" ", h.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
            return sb.ToString();
        }

        void PrintView(StringBuilder sb, View v, int depth, Activity owner)
        {
            var decor = v as DecorView;
            if (decor != null && decor.Owner != owner)
            {
                Line(sb, depth++, "-- " + decor.Owner.GetType().Name);
                owner = decor.Owner;
            }
            var name = v.Id == View.NoId ? null : host.Res.IdName(v.Id);
            bool framework = v.Id == Android.Resource.Id.tabhost || v.Id == Android.Resource.Id.tabcontent;
            if (v.Visibility != ViewStates.Visible)
            {
                if (name != null) Line(sb, depth, Describe(v, name));
                return;
            }
            var tabs = v as TabWidget;
            if (tabs != null)
            {
                var host2 = tabs.ParentGroup;
                while (host2 != null && !(host2 is TabHost)) host2 = host2.ParentGroup;
                var th = host2 as TabHost;
                if (th != null) Line(sb, depth, "tabs: " + string.Join(" ", th.Tabs.Select((t, i) => "[" + (i == th.CurrentTab ? "*" : "") + TabLabel(t) + "]")));
                return;
            }
            var text = v as TextView;
            bool printed = !framework && (name != null || (text != null && text.Text != "") || v is MapSurface || v is WebView);
            if (printed) Line(sb, depth, Describe(v, name ?? "-"));
            var inner = printed ? depth + 1 : depth;

            var list = v as ListView;
            if (list != null)
            {
                var ad = list.Adapter;
                if (ad == null || ad.Count == 0) Line(sb, inner, "(no rows)");
                else for (int i = 0; i < ad.Count; i++) Line(sb, inner, "[" + i + "] " + Texts(ad.GetView(i, null, list), " | "));
            }
            var surface = v as MapSurface;
            if (surface != null)
            {
                var map = surface.Map;
                for (int i = 0; i < map.Markers.Count; i++)
                {
                    var m = map.Markers[i];
                    var icon = m.Icon == null ? null : host.Res.Name("Drawable", m.Icon.ResourceId);
                    Line(sb, inner, "marker [" + i + "] \"" + Esc(m.Title) + "\" (" + Num(m.Position.Latitude) + ", " + Num(m.Position.Longitude) + ")" + (icon != null ? " icon=" + icon : ""));
                }
                if (map.InfoView != null)
                {
                    Line(sb, inner, "infowindow [" + map.Markers.IndexOf(map.InfoMarker) + "]:");
                    PrintView(sb, map.InfoView, inner + 1, owner);
                }
            }
            var group = v as ViewGroup;
            if (group != null) foreach (var c in group.Children.ToList()) PrintView(sb, c, inner, owner);
        }

        static string Describe(View v, string name)
        {
            var s = v is MapSurface ? "map" : name + " " + v.GetType().Name;
            var text = v as TextView;
            if (text != null)
            {
                s += " \"" + Esc(text.Text) + "\"";
                if (text.Error != null) s += " error=\"" + Esc(text.Error) + "\"";
            }
            var check = v as CheckBox;
            if (check != null) s += check.Checked ? " [x]" : " [ ]";
            var image = v as ImageView;
            if (image != null && image.Drawable != null) s += " image=" + image.Drawable;
            var web = v as WebView;
            if (web != null) s += " page=" + (web.Url ?? "(none)");
            var surface = v as MapSurface;
            if (surface != null)
            {
                var c = surface.Map.Camera;
                s += (c == null ? "" : " camera=" + Num(c.Target.Latitude) + "," + Num(c.Target.Longitude) + " zoom=" + Num(c.Zoom))
                    + " markers=" + surface.Map.Markers.Count + (surface.Map.MyLocationEnabled ? " my-location" : "");
            }
            if (v.Visibility != ViewStates.Visible) s += " (" + v.Visibility.ToString().ToLowerInvariant() + ")";
            if (!v.Enabled) s += " (disabled)";
            return s;
        }

        /// <summary>The texts (and images) a row or indicator shows.</summary>
        static string Texts(View root, string separator)
        {
            if (root == null) return "(null)";
            return string.Join(separator, root.Tree().Where(v => v.Shown).Select(v =>
                v is TextView ? Esc(((TextView)v).Text) : v is ImageView && ((ImageView)v).Drawable != null ? "[" + ((ImageView)v).Drawable + "]" : "")
                .Where(t => t != ""));
        }

        static string TabLabel(TabHost.TabSpec t)
        {
            var s = Texts(t.Indicator, " ");
            return s == "" ? t.Tag : s;
        }

        static string Num(double d) { return d.ToString("0.######", CultureInfo.InvariantCulture); }
        static string Esc(string s) { return (s ?? "").Replace("\n", "\\n"); }
        static void Line(StringBuilder sb, int depth, string text) { sb.Append(' ', depth * 2).AppendLine(text); }
    }
}
