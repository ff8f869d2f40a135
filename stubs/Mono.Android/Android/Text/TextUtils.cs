// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Text
{
	public static class TextUtils
	{
		public sealed class TruncateAt : Java.Lang.Object
		{
			TruncateAt ()
			{
			}

			public static TruncateAt Start { get; } = new TruncateAt ();
			public static TruncateAt Middle { get; } = new TruncateAt ();
			public static TruncateAt End { get; } = new TruncateAt ();
			public static TruncateAt Marquee { get; } = new TruncateAt ();
		}

		public static bool IsEmpty (string str) => string.IsNullOrEmpty (str);
	}
}
