/*
 * Shows a blocking dialog while neither Wi-Fi nor mobile data is connected, hides it once either
 * one is, and records the result in IsConnected. BaseScreen registers an instance for connectivity
 * broadcasts, and the attributes also declare the receiver for configuration changes.
 */
using Android.Content;
using Android.App;
using Android.Net;
using Android.Graphics;

namespace NorriDor.Android.Screens
{
    [BroadcastReceiver]
    [IntentFilter(new[] { "android.intent.action.CONFIGURATION_CHANGED" }, Priority = 1000)]
    public class ConnectionHandler : BroadcastReceiver
    {
        public AlertDialog Dialog;
        public bool IsConnected;

        public ConnectionHandler()
        { }
        
        public override void OnReceive(Context context, Intent intent)
        {
            // The dialog is built once per receiver instance, using the context of the first
            // broadcast. It cannot be dismissed with the back button or a touch outside it, so
            // only a later broadcast that reports a connection hides it.
            if (Dialog == null)
            {
                var builder = new AlertDialog.Builder(context);

                Dialog = builder.Create();
                Dialog.SetCancelable(false);
                Dialog.SetCanceledOnTouchOutside(false);

                Dialog.SetMessage("Geen connectie..");
            }


            var connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            //Wifi
            NetworkInfo networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi);
            if (networkInfo != null && networkInfo.IsConnected)
            {
                IsConnected = true;
                Dialog.Hide();
            }
            else
            {
                //Mobile
                networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
                if (networkInfo != null && networkInfo.IsConnected)
                {
                    IsConnected = true;
                    Dialog.Hide();
                }
                else
                {
                    IsConnected = false;
                    Dialog.Show();
                }
            }
        }
    }
}
