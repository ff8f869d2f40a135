// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Speech.Tts
{
	public enum QueueMode
	{
		Flush = 0,
		Add = 1
	}
}
