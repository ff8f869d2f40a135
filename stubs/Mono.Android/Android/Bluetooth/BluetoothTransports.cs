// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Bluetooth
{
	public enum BluetoothTransports
	{
		Auto = 0,
		Bredr = 1,
		Le = 2
	}
}
