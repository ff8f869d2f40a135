// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Diagnostics;

namespace Android.OS
{
	public static class SystemClock
	{
		static readonly Stopwatch clock = Stopwatch.StartNew ();

		public static long UptimeMillis ()
		{
			return clock.ElapsedMilliseconds;
		}

		public static long ElapsedRealtime ()
		{
			return clock.ElapsedMilliseconds;
		}

		public static void Sleep (long ms)
		{
			System.Threading.Thread.Sleep ((int) ms);
		}
	}
}
