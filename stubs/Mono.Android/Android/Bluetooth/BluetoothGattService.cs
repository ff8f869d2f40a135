// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using Java.Util;

namespace Android.Bluetooth
{
	public class BluetoothGattService : Java.Lang.Object
	{
		readonly List<BluetoothGattCharacteristic> characteristics = new List<BluetoothGattCharacteristic> ();

		/// <summary>
		/// Unlike Android's, this constructor takes no service type.
		/// </summary>
		public BluetoothGattService (UUID uuid)
		{
			Uuid = uuid;
		}

		public UUID Uuid { get; }

		public BluetoothGattCharacteristic GetCharacteristic (UUID uuid)
		{
			return characteristics.Find (c => c.Uuid.Equals (uuid));
		}

		public bool AddCharacteristic (BluetoothGattCharacteristic characteristic)
		{
			characteristics.Add (characteristic);
			return true;
		}
	}
}
