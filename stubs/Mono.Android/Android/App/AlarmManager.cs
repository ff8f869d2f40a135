// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Alarms go off on the main looper at their time while the process runs.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public class AlarmManager : Java.Lang.Object
	{
		internal static AlarmManager Instance { get; } = new AlarmManager ();

		readonly Dictionary<PendingIntent, Action> alarms = new Dictionary<PendingIntent, Action> ();
		Handler handler;

		public virtual void Set ([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			Cancel (operation);
			long now = type == AlarmType.Rtc || type == AlarmType.RtcWakeup ? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds () : SystemClock.ElapsedRealtime ();
			Action fire = () => {
				lock (alarms)
					alarms.Remove (operation);
				operation.Send ();
			};
			lock (alarms) {
				alarms [operation] = fire;
				handler = handler ?? new Handler (Looper.MainLooper);
			}
			handler.PostDelayed (fire, Math.Max (0, triggerAtMillis - now));
		}

		void Cancel (PendingIntent operation)
		{
			lock (alarms) {
				if (!alarms.TryGetValue (operation, out var fire))
					return;
				alarms.Remove (operation);
				handler.RemoveCallbacks (fire);
			}
		}
	}
}
