// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public class Notification : Java.Lang.Object
	{
		public NotificationFlags Flags { get; set; }

		public NotificationDefaults Defaults { get; set; }

		public PendingIntent ContentIntent { get; set; }

		public string TickerText { get; set; }

		public int Icon { get; set; }

		public string ChannelId { get; internal set; }

		internal string Title { get; set; }

		internal string Text { get; set; }

		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification ();

			public Builder (Context context)
			{
			}

			public Builder SetContentIntent (PendingIntent intent)
			{
				notification.ContentIntent = intent;
				return this;
			}

			public Builder SetContentTitle (string title)
			{
				notification.Title = title;
				return this;
			}

			public Builder SetContentText (string text)
			{
				notification.Text = text;
				return this;
			}

			public Builder SetTicker (string tickerText)
			{
				notification.TickerText = tickerText;
				return this;
			}

			public Builder SetSmallIcon (int icon)
			{
				notification.Icon = icon;
				return this;
			}

			/// <summary>
			/// The flag is ignored in this stub, unlike Android, which records it so the
			/// notification shows an elapsed-time counter in place of its timestamp.
			/// </summary>
			public Builder SetUsesChronometer (bool b) => this;

			public Builder SetDefaults ([GeneratedEnum] NotificationDefaults defaults)
			{
				notification.Defaults = defaults;
				return this;
			}

			public Builder SetChannelId (string channelId)
			{
				notification.ChannelId = channelId;
				return this;
			}

			public Notification Build () => notification;
		}
	}
}
