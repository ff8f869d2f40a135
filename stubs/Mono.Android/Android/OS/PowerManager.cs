// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The display stays on: the host's screen is the device's, and nothing sleeps.
using Android.Runtime;

namespace Android.OS
{
	public sealed class PowerManager : Java.Lang.Object
	{
		internal static PowerManager Instance { get; } = new PowerManager ();

		public bool IsScreenOn => true;

		public WakeLock NewWakeLock ([GeneratedEnum] WakeLockFlags levelAndFlags, string tag) => new WakeLock ();

		public sealed class WakeLock : Java.Lang.Object
		{
			int count;

			internal WakeLock ()
			{
			}

			public bool IsHeld => count > 0;

			public void Acquire ()
			{
				count++;
			}

			public void Release ()
			{
				if (count == 0)
					throw new Java.Lang.RuntimeException ("WakeLock under-locked");
				count--;
			}
		}
	}
}
