/*
 * Android application class that the runtime creates before any activity. It records itself in
 * Current, then sets up push messaging and analytics in OnCreate.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.Res;

namespace NorriDor.Android
{
	[Application(Theme = "@style/CustomTheme", Label = "Northwind Mobility Card-app", Icon = "@drawable/NSicon")]
	public class Main : global::Android.App.Application
	{
		static public global::NorriDor.Android.Main Current { get; private set; }

		/// <summary>
		/// This constructor signature is the one the Xamarin runtime uses to create the application
		/// object from Java.
		/// </summary>
		public Main(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
		{
			Current = this;
		}

		/// <summary>
		/// Writes the message to the console and to the Android log under the MobilityApp tag.
		/// </summary>
		public static void LogDebug(string message)
		{
            System.Console.WriteLine(message);
            global::Android.Util.Log.Debug("MobilityApp", message);
        }

        public static Business.AccountService.AppIdentifier appId = Business.AccountService.AppIdentifier.NorriDor;
        public static string AppVersion = "1";


        public override void OnCreate()
        {
            LogDebug("MAIN OnCreate ---------------------------------");
            base.OnCreate();
            
            // UAirship is set up before push is enabled. IntentReceiver relies on
            // UAirship.Shared() being ready to supply the application context when a notification
            // is opened.
            Xamarin.UrbanAirship.UAirship.TakeOff(this);
            Xamarin.UrbanAirship.Push.PushManager.EnablePush();
            Xamarin.UrbanAirship.Push.PushManager.Shared().IntentReceiver = Java.Lang.Class.FromType(typeof(NorriDor.Android.Helpers.IntentReceiver));

            GAService.GetGASInstance().Initialize(this);
            GAService.GetGASInstance().Track_App_Event("Simple Event", "App open"); // Send Simple Event to the Event tracker.  
        }
    }   
}
