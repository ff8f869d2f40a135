// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Speech.Tts
{
	public enum OperationResult
	{
		Stopped = -2,
		Error = -1,
		Success = 0
	}
}
