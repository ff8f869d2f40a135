// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An intent held to be sent later on the app's behalf: it starts its activity or sends its broadcast.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public sealed class PendingIntent : Java.Lang.Object
	{
		readonly Context context;
		readonly Intent intent;
		readonly bool broadcast;

		PendingIntent (Context context, Intent intent, bool broadcast)
		{
			this.context = context;
			this.intent = new Intent (intent);
			this.broadcast = broadcast;
		}

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags)
		{
			return new PendingIntent (context, intent, false);
		}

		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags)
		{
			return new PendingIntent (context, intent, true);
		}

		public void Send ()
		{
			if (broadcast) {
				context.SendBroadcast (intent);
				return;
			}
			var i = new Intent (intent);
			i.AddFlags (ActivityFlags.NewTask);
			context.StartActivity (i);
		}
	}
}
