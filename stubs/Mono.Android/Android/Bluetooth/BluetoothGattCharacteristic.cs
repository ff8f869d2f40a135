// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using Java.Util;

namespace Android.Bluetooth
{
	public class BluetoothGattCharacteristic : Java.Lang.Object
	{
		readonly List<BluetoothGattDescriptor> descriptors = new List<BluetoothGattDescriptor> ();
		byte[] value;

		/// <summary>
		/// Unlike Android's, this constructor takes no properties or permissions.
		/// </summary>
		public BluetoothGattCharacteristic (UUID uuid)
		{
			Uuid = uuid;
		}

		public UUID Uuid { get; }

		public byte[] GetValue ()
		{
			return value;
		}

		public bool SetValue (byte[] value)
		{
			this.value = value;
			return true;
		}

		public BluetoothGattDescriptor GetDescriptor (UUID uuid)
		{
			return descriptors.Find (d => d.Uuid.Equals (uuid));
		}

		public bool AddDescriptor (BluetoothGattDescriptor descriptor)
		{
			descriptor.Characteristic = this;
			descriptors.Add (descriptor);
			return true;
		}
	}
}
