// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Bluetooth
{
	public enum BluetoothDeviceType
	{
		Unknown = 0,
		Classic = 1,
		Le = 2,
		Dual = 3
	}
}
