// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using Java.Util;

namespace Android.Bluetooth
{
	public class BluetoothGattDescriptor : Java.Lang.Object
	{
		public static IList<byte> EnableNotificationValue => new byte[] { 1, 0 };

		byte[] value;

		public BluetoothGattDescriptor (UUID uuid)
		{
			Uuid = uuid;
		}

		public UUID Uuid { get; }

		public BluetoothGattCharacteristic Characteristic { get; internal set; }

		public byte[] GetValue ()
		{
			return value;
		}

		public bool SetValue (byte[] value)
		{
			this.value = value;
			return true;
		}
	}
}
