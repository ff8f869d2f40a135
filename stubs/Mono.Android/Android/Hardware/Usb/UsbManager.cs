// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Hardware.Usb
{
	/// <summary>
	/// No USB accessory is attached: the list is empty (null) and nothing can be opened.
	/// </summary>
	[Register ("android/hardware/usb/UsbManager", DoNotGenerateAcw = true)]
	public class UsbManager : Java.Lang.Object
	{
		public const string ActionUsbAccessoryAttached = "android.hardware.usb.action.USB_ACCESSORY_ATTACHED";
		public const string ActionUsbAccessoryDetached = "android.hardware.usb.action.USB_ACCESSORY_DETACHED";
		public const string ExtraAccessory = "accessory";
		public const string ExtraPermissionGranted = "permission";

		internal static readonly UsbManager Instance = new UsbManager ();

		UsbManager ()
		{
		}

		public virtual UsbAccessory[] GetAccessoryList ()
		{
			return null;
		}

		public virtual bool HasPermission (UsbAccessory accessory)
		{
			return false;
		}

		public virtual void RequestPermission (UsbAccessory accessory, PendingIntent pi)
		{
		}

		public virtual ParcelFileDescriptor OpenAccessory (UsbAccessory accessory)
		{
			return null;
		}
	}
}
