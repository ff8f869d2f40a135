// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content;
using Java.Util;

namespace Android.Bluetooth
{
	/// <summary>
	/// A remote device known by its address only; nothing answers at that address.
	/// </summary>
	public sealed class BluetoothDevice : Java.Lang.Object
	{
		public const string ActionFound = "android.bluetooth.device.action.FOUND";
		public const string ActionBondStateChanged = "android.bluetooth.device.action.BOND_STATE_CHANGED";
		public const string ActionPairingRequest = "android.bluetooth.device.action.PAIRING_REQUEST";
		public const string ExtraDevice = "android.bluetooth.device.extra.DEVICE";
		public const string ExtraRssi = "android.bluetooth.device.extra.RSSI";
		public const string ExtraBondState = "android.bluetooth.device.extra.BOND_STATE";
		public const string ExtraPreviousBondState = "android.bluetooth.device.extra.PREVIOUS_BOND_STATE";
		public const string ExtraPairingVariant = "android.bluetooth.device.extra.PAIRING_VARIANT";

		internal BluetoothDevice (string address)
		{
			Address = address;
		}

		public string Address { get; }

		public string Name => null;

		public BluetoothDeviceType Type => BluetoothDeviceType.Unknown;

		public Bond BondState => Bond.None;

		public BluetoothSocket CreateRfcommSocketToServiceRecord (UUID uuid)
		{
			return new BluetoothSocket (this);
		}

		/// <summary>
		/// Context, autoConnect and callback are ignored in this stub, so no connection-state
		/// callback ever comes, unlike Android, which reports the connection outcome through the
		/// callback.
		/// </summary>
		public BluetoothGatt ConnectGatt (Context context, bool autoConnect, BluetoothGattCallback callback)
		{
			return new BluetoothGatt (this);
		}

		public BluetoothGatt ConnectGatt (Context context, bool autoConnect, BluetoothGattCallback callback, BluetoothTransports transport)
		{
			return new BluetoothGatt (this);
		}

		public override bool Equals (object obj)
		{
			var other = obj as BluetoothDevice;
			return other != null && other.Address == Address;
		}

		public override int GetHashCode ()
		{
			return Address == null ? 0 : Address.GetHashCode ();
		}

		public override string ToString ()
		{
			return Address;
		}
	}
}
