// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Bluetooth
{
	public abstract class BluetoothGattCallback : Java.Lang.Object
	{
		public virtual void OnConnectionStateChange (BluetoothGatt gatt, [GeneratedEnum] GattStatus status, [GeneratedEnum] ProfileState newState)
		{
		}

		public virtual void OnServicesDiscovered (BluetoothGatt gatt, [GeneratedEnum] GattStatus status)
		{
		}

		public virtual void OnCharacteristicRead (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
		{
		}

		public virtual void OnCharacteristicWrite (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
		{
		}

		public virtual void OnCharacteristicChanged (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
		{
		}

		public virtual void OnDescriptorWrite (BluetoothGatt gatt, BluetoothGattDescriptor descriptor, [GeneratedEnum] GattStatus status)
		{
		}

		public virtual void OnReliableWriteCompleted (BluetoothGatt gatt, [GeneratedEnum] GattStatus status)
		{
		}
	}
}
