// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Media
{
	/// <summary>
	/// A ringtone that plays silently until stopped.
	/// </summary>
	public class Ringtone : Java.Lang.Object
	{
		internal Ringtone (Android.Net.Uri uri)
		{
			Uri = uri;
		}

		internal Android.Net.Uri Uri { get; }

		public bool IsPlaying { get; private set; }

		public Stream StreamType { get; set; } = Stream.Ring;

		public void Play ()
		{
			IsPlaying = true;
		}

		public void Stop ()
		{
			IsPlaying = false;
		}
	}
}
