using Android.Content;
using Android.Gms.Analytics;

namespace NorriDor.Android
{
	/// <summary>
	/// The app's single analytics tracker. Initialize must run before Track_App_Event sends
	/// anything; until then events are dropped.
	/// </summary>
	public class GAService
	{
		private const string TrackingId = "UA-00000000-1";

		private static readonly GAService instance = new GAService();

		private Tracker tracker;

		private GAService()
		{
		}

		public static GAService GetGASInstance()
		{
			return instance;
		}

		public void Initialize(Context context)
		{
			tracker = GoogleAnalytics.GetInstance(context).NewTracker(TrackingId);
		}

		/// <summary>
		/// Sends one event hit with the given category and action.
		/// </summary>
		public void Track_App_Event(string category, string action)
		{
			if (tracker == null)
			{
				return;
			}

			tracker.Send(new HitBuilders.EventBuilder().SetCategory(category).SetAction(action).Build());
		}
	}
}
