// Stand-in for the Android system side of the device: the single UI thread and its queue, the
// activity stack, broadcasts, location updates, showing dialogs and the device's settings.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Locations;
using Android.OS;
using Android.Util;

namespace AndroidStandIn
{
    internal sealed class Host
    {
        public static Host Current;
        internal const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
        const string UiThreadName = "ui-looper";

        internal readonly Assembly AppAssembly;
        internal readonly Type[] AppTypes;
        internal readonly ResTable Res;
        internal readonly Resources Resources = new Resources();
        internal readonly AssetManager Assets;
        /// <summary>
        /// Density is fixed at 2 here, whatever the screen; on Android it comes from the device.
        /// </summary>
        internal readonly DisplayMetrics Metrics = new DisplayMetrics { Density = 2f };
        internal readonly IBinder WindowToken = new Android.OS.Binder();
        internal readonly object Sync = new object();

        /// <summary>
        /// The device language starts as "nl" and stays so unless set; ResLanguage falls back to it
        /// for resource lookups.
        /// </summary>
        internal string DeviceLanguage = "nl";
        volatile string resLanguage;
        internal string ResLanguage { get { return resLanguage ?? DeviceLanguage; } set { resLanguage = value; } }

        internal Application App;
        internal readonly List<Activity> Stack = new List<Activity>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        internal readonly List<string> OpenedOutside = new List<string>();
        internal readonly List<IDictionary<string, string>> Hits = new List<IDictionary<string, string>>();
        internal readonly List<string> LogLines = new List<string>();
        readonly List<KeyValuePair<Context, BroadcastReceiver>> receivers = new List<KeyValuePair<Context, BroadcastReceiver>>();
        readonly List<ILocationListener> listeners = new List<ILocationListener>();

        internal volatile string Network = "wifi";
        internal volatile Location DeviceLocation = new Location(LocationManager.NetworkProvider) { Latitude = 52.3676, Longitude = 4.9041 };
        internal volatile bool PlayServices = true;
        internal volatile string LastCrash;
        internal volatile bool Ended;
        internal Action<string> FatalSink;

        readonly BlockingCollection<Item> queue = new BlockingCollection<Item>();
        readonly Thread ui;
        int busy;
        long lastTick = DateTime.UtcNow.Ticks;

        sealed class Item { public Action Run; public ManualResetEventSlim Done; }

        static Host()
        {
            AppDomain.CurrentDomain.UnhandledException += (s, e) => { var h = Current; if (h != null) h.Crash(e.ExceptionObject as Exception, "worker"); };
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) => new AssemblyName(e.Name).Name == typeof(Host).Assembly.GetName().Name ? typeof(Host).Assembly : null;
        }

        internal Host(string appAssemblyPath)
        {
            if (Current != null) Current.Stop();
            Current = this;
            AppAssembly = Assembly.LoadFrom(appAssemblyPath);
            try { AppTypes = AppAssembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { AppTypes = e.Types.Where(t => t != null).ToArray(); }
            var dir = Path.GetDirectoryName(Path.GetFullPath(appAssemblyPath));
            Res = new ResTable(this, AppTypes, Path.Combine(dir, "Resources"));
            Assets = new AssetManager(Path.Combine(dir, "Assets"));
            Xamarin.UrbanAirship.Push.PushManager.Reset();
            // Threads the app starts inherit the UI thread's name; create the runtime's own helper
            // threads first so only app threads carry it.
            using (var warm = new ManualResetEventSlim()) { ThreadPool.QueueUserWorkItem(_ => warm.Set()); warm.Wait(); }
            ui = new Thread(Loop) { Name = UiThreadName, IsBackground = true };
            ui.Start();
        }

        // ---- the UI thread

        internal bool OnUiThread { get { return Thread.CurrentThread == ui; } }

        void Touch() { Interlocked.Exchange(ref lastTick, DateTime.UtcNow.Ticks); }

        internal void Post(Action action)
        {
            Touch();
            try { queue.Add(new Item { Run = action }); } catch (InvalidOperationException) { }
        }

        /// <summary>Runs the action on the UI thread and waits for it; false when it did not finish in time.</summary>
        internal bool Invoke(Action action, int timeoutMs = 15000)
        {
            if (OnUiThread) { action(); return true; }
            using (var done = new ManualResetEventSlim())
            {
                Touch();
                try { queue.Add(new Item { Run = action, Done = done }); } catch (InvalidOperationException) { return false; }
                return done.Wait(timeoutMs);
            }
        }

        void Loop()
        {
            foreach (var item in queue.GetConsumingEnumerable())
            {
                Interlocked.Exchange(ref busy, 1);
                // After a crash each queued item is skipped, but this thread keeps draining the
                // queue and app threads keep running, while Android kills the whole process.
                try { if (!Ended) item.Run(); }
                catch (Exception e) { Crash(e, "main"); }
                finally
                {
                    Touch();
                    Interlocked.Exchange(ref busy, 0);
                    if (item.Done != null) item.Done.Set();
                }
            }
        }

        internal void Stop() { queue.CompleteAdding(); }

        /// <summary>Nothing queued or running, no progress dialog showing, no app thread alive, and quiet for a while.</summary>
        internal bool IsIdle(int quietMs)
        {
            if (queue.Count > 0 || Volatile.Read(ref busy) != 0) return false;
            if ((DateTime.UtcNow.Ticks - Interlocked.Read(ref lastTick)) / TimeSpan.TicksPerMillisecond < quietMs) return false;
            if (!Ended && ShowingDialogs().Any(d => d is ProgressDialog)) return false;
            return AppThreads() == 0;
        }

        static int AppThreads()
        {
            try
            {
                int n = 0;
                foreach (var d in Directory.GetDirectories("/proc/self/task"))
                    try { if (File.ReadAllText(Path.Combine(d, "comm")).Trim() == UiThreadName) n++; } catch (IOException) { }
                return Math.Max(0, n - 1);
            }
            catch (Exception) { return 0; }
        }

        /// <summary>An exception the app did not catch ends the app, as on Android.</summary>
        internal void Crash(Exception e, string thread)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            lock (Sync)
            {
                if (Ended) return;
                Ended = true;
                LastCrash = "FATAL EXCEPTION in " + thread + " thread: " + e;
                Stack.Clear();
                dialogs.Clear();
                receivers.Clear();
                listeners.Clear();
            }
            Log("E/AndroidRuntime: " + LastCrash);
            var sink = FatalSink;
            if (sink != null && thread != "main") sink(LastCrash);
        }

        internal int Log(string line)
        {
            lock (LogLines) { LogLines.Add(line); if (LogLines.Count > 5000) LogLines.RemoveAt(0); }
            return 0;
        }

        // ---- the application and its activities

        internal void BootApp()
        {
            var appType = AppTypes.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.IsDefined(typeof(ApplicationAttribute), false));
            App = appType == null ? new Application() : (Application)Activator.CreateInstance(appType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer }, null);
            App.OnCreate();
            var main = AppTypes.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && Attr(t) != null && Attr(t).MainLauncher);
            if (main != null) Launch(new Intent(App, main) { Action = Intent.ActionMain });
        }

        static ActivityAttribute Attr(Type t) { return (ActivityAttribute)t.GetCustomAttributes(typeof(ActivityAttribute), false).FirstOrDefault(); }

        internal Activity Top { get { lock (Sync) return Stack.LastOrDefault(); } }

        /// <summary>The top activity, then its current tab activity, and so on down.</summary>
        internal List<Activity> VisibleChain()
        {
            var chain = new List<Activity>();
            for (var a = Top; a != null; a = a is TabActivity ? ((TabActivity)a).Child : null) chain.Add(a);
            return chain;
        }

        internal IEnumerable<Activity> AllActivities()
        {
            var todo = new List<Activity>();
            lock (Sync) todo.AddRange(Stack);
            for (int i = 0; i < todo.Count; i++) if (todo[i] is TabActivity) todo.AddRange(((TabActivity)todo[i]).Children);
            return todo;
        }

        internal void StartActivity(Intent intent) { Post(() => Launch(intent)); }

        internal Activity Create(Intent intent)
        {
            var a = (Activity)Activator.CreateInstance(intent.Component, true);
            a.Intent = intent;
            return a;
        }

        /// <summary>Starts the intent's activity on top (pausing the one below), or records it as opened outside the app.</summary>
        internal void Launch(Intent intent)
        {
            var type = intent.Component;
            // An intent that no activity class of the app can take is only recorded here, whereas
            // Android starts the matching outside app or throws ActivityNotFoundException when
            // none exists.
            if (type == null || !typeof(Activity).IsAssignableFrom(type) || type.IsAbstract)
            {
                var what = intent.Data != null ? intent.Data.ToString() : intent.Action ?? intent.ToString();
                lock (Sync) OpenedOutside.Add(what);
                Log("I/ActivityManager: opened outside the app: " + intent);
                return;
            }
            var below = Top;
            var act = Create(intent);
            if (below != null) below.PerformPause();
            lock (Sync) Stack.Add(act);
            act.PerformCreate();
            if (!act.Finishing) act.PerformResume();
            if (below != null && Attr(below.GetType()) != null && Attr(below.GetType()).NoHistory) Destroy(below);
        }

        /// <summary>A finished activity leaves the stack; the one below comes back (OnStart, OnResume).</summary>
        internal void Remove(Activity a)
        {
            bool wasTop;
            lock (Sync) { if (!Stack.Contains(a)) return; wasTop = Stack.Last() == a; }
            if (wasTop) a.PerformPause();
            Destroy(a);
            var top = Top;
            if (wasTop && top != null) top.PerformResume();
        }

        void Destroy(Activity a)
        {
            lock (Sync) Stack.Remove(a);
            a.PerformDestroy();
        }

        internal void Forget(Activity a)
        {
            lock (Sync)
            {
                dialogs.RemoveAll(d => d.Owner == a);
                receivers.RemoveAll(r => r.Key == a);
                listeners.RemoveAll(l => l == a);
            }
        }

        /// <summary>Pauses the top activity, moves its (and every paused activity's) LastActivity back, and resumes it.</summary>
        internal void Background(double seconds)
        {
            var top = Top;
            if (top == null) return;
            top.PerformPause();
            // Time away is faked by moving back every DateTime field named LastActivity, declared
            // on any activity's class or its bases, by the given seconds; Android only pauses and
            // resumes and leaves the app's fields alone.
            foreach (var a in AllActivities())
                for (var t = a.GetType(); t != null; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.Name == "LastActivity" && f.FieldType == typeof(DateTime)) f.SetValue(a, ((DateTime)f.GetValue(a)).AddSeconds(-seconds));
            top.PerformResume();
        }

        // ---- dialogs

        internal void DialogShown(Dialog d, bool showing)
        {
            lock (Sync)
            {
                dialogs.Remove(d);
                var owner = d.Owner as Activity;
                // A dialog shown after its activity was destroyed, or after a crash, is dropped
                // silently; Android throws a BadTokenException for a finished activity's window.
                if (showing && !Ended && (owner == null || !owner.Destroyed)) dialogs.Add(d);
            }
        }

        /// <summary>The showing dialogs over the top activity (a tab's activity shows its dialogs there too), oldest first.</summary>
        internal List<Dialog> ShowingDialogs()
        {
            var top = Top;
            lock (Sync) return dialogs.Where(d => !(d.Owner is Activity) || Root((Activity)d.Owner) == top).ToList();
        }

        static Activity Root(Activity a) { while (a.ParentActivity != null) a = a.ParentActivity; return a; }

        // ---- system services and broadcasts

        internal Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case Context.ConnectivityService: return new Android.Net.ConnectivityManager();
                case Context.LocationService: return new LocationManager();
                case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                default: return null;
            }
        }

        /// <summary>CONNECTIVITY_CHANGE is sticky: the receiver hears the current state now and every change after.</summary>
        internal Intent RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            // Only CONNECTIVITY_CHANGE filters are kept; any other action gets null and no
            // broadcasts, while Android registers a receiver for any action.
            if (filter == null || filter.Action != ConnectivityAction) return null;
            lock (Sync) if (!receivers.Any(r => r.Value == receiver)) receivers.Add(new KeyValuePair<Context, BroadcastReceiver>(context, receiver));
            Post(() => Deliver(context, receiver));
            return new Intent(ConnectivityAction);
        }

        internal void UnregisterReceiver(BroadcastReceiver receiver) { lock (Sync) receivers.RemoveAll(r => r.Value == receiver); }

        void Deliver(Context context, BroadcastReceiver receiver)
        {
            var a = context as Activity;
            if (a == null || !a.Destroyed) receiver.OnReceive(context, new Intent(ConnectivityAction));
        }

        internal void SetNetwork(string network)
        {
            Network = network;
            lock (Sync) foreach (var r in receivers.ToList()) Post(() => Deliver(r.Key, r.Value));
        }

        internal void AddLocationListener(ILocationListener l) { lock (Sync) if (!listeners.Contains(l)) listeners.Add(l); }
        internal void RemoveLocationListener(ILocationListener l) { lock (Sync) listeners.Remove(l); }

        internal void SetLocation(Location l)
        {
            DeviceLocation = l;
            if (l == null) return;
            lock (Sync)
                foreach (var x in listeners.ToList())
                    Post(() =>
                    {
                        var a = x as Activity;
                        // Each listener gets a new GPS-provider Location carrying only latitude
                        // and longitude, with no accuracy, time or altitude, unlike the fix
                        // Android delivers.
                        if (a == null || !a.Destroyed) x.OnLocationChanged(new Location(LocationManager.GpsProvider) { Latitude = l.Latitude, Longitude = l.Longitude });
                    });
        }

        internal void AddHit(IDictionary<string, string> hit) { lock (Sync) Hits.Add(hit); }
    }
}
