/*
 * Routes taps on push notifications to a screen. Main registers IntentReceiver with the push
 * manager, and OnReceive dispatches on the intent action. Only the notification-opened action does
 * any work, which it hands to OpenNotification. That method copies a transaction code from the
 * extras into the static UpdateMileageScreen.TransactionCode. It then opens the mileage screen
 * when a signed-in account with a token exists, and the splash screen otherwise.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using NorriDor.Android.Screens;
using NorriDor.Business.BL;
using NorriDor.Database;
using Xamarin.UrbanAirship;

namespace NorriDor.Android.Helpers
{
	[BroadcastReceiver, IntentFilter(new String[] { "com.urbanairship.push.PushManager.ACTION_NOTIFICATION_OPENED" })]
	public class IntentReceiver : BroadcastReceiver
	{
		public IntentReceiver() {
		}

		public override void OnReceive(Context context, Intent intent)
		{
			global::Android.Util.Log.Info("hello", "Received intent: " + intent);

			// Any other action, listed or not, falls through and does nothing beyond the log line
			// above.
			switch (intent.Action)
			{
				case "com.urbanairship.push.PUSH_RECEIVED":
				break;

				case "com.urbanairship.push.NOTIFICATION_OPENED":
					OpenNotification(context, intent);
					break;

				case "com.urbanairship.push.REGISTRATION_FINISHED":
					break;
				case "com.urbanairship.push.ACTION_GCM_DELETED_MESSAGES":
					break;
			}
		}

		private void OpenNotification(Context context, Intent intent)
		{
			bool hasTransactionCode = false;
			string transactionCode = "";
			AccountInformation account = DataManager.GetAccount();
			// Both extras must be present, though only TransactionCode is read. It is stored on
			// the screen's static field before launch, even when the splash screen ends up being
			// shown.
			if (intent.Extras.ContainsKey("Process") && intent.Extras.ContainsKey("TransactionCode"))
			{
				transactionCode = intent.Extras.GetString("TransactionCode");
				UpdateMileageScreen.TransactionCode = transactionCode;
				hasTransactionCode = true;
			}
			if(!hasTransactionCode || account == null || String.IsNullOrEmpty(account.Token) )
			{
				Intent i = new Intent(Intent.ActionMain);
                i.SetClass(UAirship.Shared().ApplicationContext, typeof(SplashScreen));
                // NewTask is required because the activity is started from the application context
                // rather than from an activity.
                i.SetFlags(ActivityFlags.NewTask);
                UAirship.Shared().ApplicationContext.StartActivity(i);
			}
			else
			{
				Intent i = new Intent(Intent.ActionMain);
                i.SetClass(UAirship.Shared().ApplicationContext, typeof(UpdateMileageScreen));
                i.SetFlags(ActivityFlags.NewTask);
                UAirship.Shared().ApplicationContext.StartActivity(i);
			}
		}
	}
}
