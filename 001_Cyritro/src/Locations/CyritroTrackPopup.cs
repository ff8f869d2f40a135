/*
 * Posts the tracking notification. Tapping it opens MainActivity once, aimed at the reading view
 * when exactly one new message waits and at the inbox otherwise.
 */
using Evteza;
using Cyritro.Service.Messaging;
using Android.App;
using Android.Content;

namespace Cyritro.Locations
{
	public class CyritroTrackPopup : TrackPopup
	{
	    const string TAG = "TrackPopup";
		public CyritroTrackPopup() {}

		protected override void ShowNotification(string title, string message)
		{
			int messageCount = ServiceContainer.GetService<IMessageService>().NewCount;
            Intent	intent	= new Intent (Application.Context, typeof (Cyritro.Presentation.MainActivity))
				.PutExtra("com.cyritro.notify.ui.target",
					messageCount == 1 ? "com.cyritro.notify.reading" : "com.cyritro.notify.inbox")
				.AddFlags(ActivityFlags.SingleTop);		
			// UpdateCurrent refreshes the extras of an existing pending intent with request code
			// 0, so the newest target is the one used.
			PendingIntent pendingIntent = PendingIntent.GetActivity (Application.Context, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);
			Notification.Builder builder = new Notification.Builder(Application.Context)
				.SetContentIntent(pendingIntent)
				.SetContentTitle(title)
				.SetContentText(message)
				.SetTicker(string.Format("{0}\r\n{1}", title, message))
				.SetDefaults(NotificationDefaults.All)
				.SetSmallIcon(Resource.Drawable.ic_launcher);
			NotificationManager notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
			// The fixed id 2 makes each call replace the notification already shown instead of
			// adding another.
			notificationManager.Notify(2, builder.Build());
		}
	}
}
