// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Media
{
	public enum AudioFocus
	{
		LossTransientCanDuck = -3,
		LossTransient = -2,
		Loss = -1,
		None = 0,
		Gain = 1,
		GainTransient = 2,
		GainTransientMayDuck = 3,
		GainTransientExclusive = 4
	}
}
