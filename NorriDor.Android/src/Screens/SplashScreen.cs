using System;
using Android.App;
using Android.OS;
using Android.Widget;
using NorriDor.Database;
using NorriDor.Business.BL;

namespace NorriDor.Android.Screens
{
	/// <summary>
	/// NoHistory drops this screen from the back stack, so going back from home or login doesn't
	/// return here.
	/// </summary>
	[Activity(MainLauncher=true, NoHistory=true, ScreenOrientation=global::Android.Content.PM.ScreenOrientation.Portrait, Icon="@drawable/NSicon", Theme="@style/Theme.Splash")]	
	public class SplashScreen: Activity
	{		
		public ProgressDialog progress;
		private ConnectionHandler handler = new ConnectionHandler();
		
		public SplashScreen ()
		{
			
		}
		
		protected override void OnCreate(Bundle savedInstanceState)
		{						
			base.OnCreate(savedInstanceState);
		    
			// Check if there is a logged in account
			LoadApp();
		}
		
		/// <summary>
		/// Open the startup screen of the app, the home screen or the login screen
		/// </summary>
		private void LoadApp()
		{									
			// Load logged in user
			AccountInformation account = DataManager.GetAccount();		
			
			CookieManager.SetCookie("multiLanguage", "0");
			
			// Connected: any stored account opens home. Offline: the account must have
			// StayLoggedIn and match the current app version, and only then is its token set as a
			// cookie.
			if(account != null && handler.IsConnected)
			{
				StartActivity(typeof(HomeScreen));	
			}
			else if(account != null && account.StayLoggedIn && account.Version == Main.AppVersion)
			{
				CookieManager.SetCookie("userToken", account.Token);				
				
				StartActivity(typeof(HomeScreen));								
			}
			else
			{
				StartActivity(typeof(LoginScreen));
			}					
		}
	}
}
