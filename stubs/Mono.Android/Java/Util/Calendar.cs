// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Java.Util
{
	public class Calendar : Java.Lang.Object
	{
		public long TimeInMillis { get; set; }

		public static Calendar Instance => new Calendar { TimeInMillis = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds () };

		public static Calendar GetInstance (TimeZone zone)
		{
			return new Calendar { TimeInMillis = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds () };
		}
	}
}
