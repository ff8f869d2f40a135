// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Java.Util;

namespace Android.Bluetooth
{
	/// <summary>
	/// A GATT client whose peer never answers: no callback is raised and no service is found.
	/// </summary>
	public sealed class BluetoothGatt : Java.Lang.Object
	{
		internal BluetoothGatt (BluetoothDevice device)
		{
			Device = device;
		}

		public BluetoothDevice Device { get; }

		public bool DiscoverServices ()
		{
			return false;
		}

		public BluetoothGattService GetService (UUID uuid)
		{
			return null;
		}

		public bool SetCharacteristicNotification (BluetoothGattCharacteristic characteristic, bool enable)
		{
			return false;
		}

		public bool WriteCharacteristic (BluetoothGattCharacteristic characteristic)
		{
			return false;
		}

		public bool WriteDescriptor (BluetoothGattDescriptor descriptor)
		{
			return false;
		}

		public void Disconnect ()
		{
		}

		public void Close ()
		{
		}
	}
}
