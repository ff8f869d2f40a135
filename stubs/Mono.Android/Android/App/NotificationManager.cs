// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The status bar: notifications the app posts are kept by id and told to the host.
using System.Collections.Generic;

namespace Android.App
{
	public class NotificationManager : Java.Lang.Object
	{
		internal static NotificationManager Instance { get; } = new NotificationManager ();

		readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification> ();
		readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();

		public virtual void Notify (int id, Notification notification)
		{
			lock (posted)
				posted [id] = notification;
			ActivityThread.Notice ("notification " + id + ": " + notification.Title + (string.IsNullOrEmpty (notification.Text) ? "" : " - " + notification.Text));
		}

		public virtual void Cancel (int id)
		{
			lock (posted)
				posted.Remove (id);
		}

		public virtual void CancelAll ()
		{
			lock (posted)
				posted.Clear ();
		}

		public virtual void CreateNotificationChannel (NotificationChannel channel)
		{
			lock (channels)
				if (!channels.ContainsKey (channel.Id))
					channels [channel.Id] = channel;
		}
	}
}
