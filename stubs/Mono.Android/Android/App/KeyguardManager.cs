// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device has no lock screen.
namespace Android.App
{
	public class KeyguardManager : Java.Lang.Object
	{
		internal static KeyguardManager Instance { get; } = new KeyguardManager ();

		public virtual bool IsKeyguardSecure => false;
	}
}
