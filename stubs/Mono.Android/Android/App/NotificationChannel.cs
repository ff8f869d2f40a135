// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.App
{
	public sealed class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, [GeneratedEnum] NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }

		public string Name { get; set; }

		public NotificationImportance Importance { get; set; }

		public bool CanShowBadge { get; private set; } = true;

		public void SetShowBadge (bool showBadge) => CanShowBadge = showBadge;
	}
}
