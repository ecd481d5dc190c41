// Stand-in for Urban Airship push (Xamarin.UrbanAirship): only what the NorriDor app calls. The
// device delivers opened notifications to the IntentReceiver class.
using System;
using Android.App;
using Android.Content;

namespace Xamarin.UrbanAirship
{
    public class UAirship : Java.Lang.Object
    {
        static UAirship shared;
        UAirship(Application app) { ApplicationContext = app; }

        public static void TakeOff(Application application) { shared = new UAirship(application); }
        public static UAirship Shared() { return shared; }
        public Context ApplicationContext { get; private set; }
    }
}

namespace Xamarin.UrbanAirship.Push
{
    public class PushManager : Java.Lang.Object
    {
        static PushManager shared;
        PushManager() { }

        /// <summary>Registers this device for push: it gets an APID.</summary>
        public static void EnablePush()
        {
            if (shared == null) shared = new PushManager { APID = Guid.NewGuid().ToString() };
        }

        public static PushManager Shared() { return shared; }
        public string APID { get; private set; }
        public Java.Lang.Class IntentReceiver { get; set; }

        internal static void Reset() { shared = null; }
    }
}
