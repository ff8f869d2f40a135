// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Bluetooth
{
	/// <summary>
	/// The radio is present with nothing in range and nothing paired: scans find no device.
	/// </summary>
	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
		public const string ActionDiscoveryFinished = "android.bluetooth.adapter.action.DISCOVERY_FINISHED";
		public const string ExtraState = "android.bluetooth.adapter.extra.STATE";
		public const string ExtraPreviousState = "android.bluetooth.adapter.extra.PREVIOUS_STATE";

		static readonly BluetoothAdapter defaultAdapter = new BluetoothAdapter ();

		public static BluetoothAdapter DefaultAdapter => defaultAdapter;

		public bool IsEnabled { get; private set; }

		public bool IsDiscovering { get; private set; }

		public ICollection<BluetoothDevice> BondedDevices => new List<BluetoothDevice> ();

		public bool Enable ()
		{
			if (!IsEnabled)
				ChangeState (true);
			return true;
		}

		public bool Disable ()
		{
			if (IsEnabled)
				ChangeState (false);
			return true;
		}

		/// <summary>Switches the radio and announces it, as the system does once the switch is done.</summary>
		void ChangeState (bool on)
		{
			IsEnabled = on;
			ActivityThread.SendBroadcast (new Intent (ActionStateChanged)
				.PutExtra (ExtraState, (int) (on ? State.On : State.Off))
				.PutExtra (ExtraPreviousState, (int) (on ? State.Off : State.On)));
		}

		public BluetoothDevice GetRemoteDevice (string address)
		{
			return new BluetoothDevice (address);
		}

		public bool StartDiscovery ()
		{
			return IsEnabled;
		}

		public bool CancelDiscovery ()
		{
			IsDiscovering = false;
			return true;
		}

		public bool StartLeScan (ILeScanCallback callback)
		{
			return IsEnabled;
		}

		public void StopLeScan (ILeScanCallback callback)
		{
		}

		public interface ILeScanCallback : IJavaObject
		{
			void OnLeScan (BluetoothDevice device, int rssi, byte[] scanRecord);
		}
	}
}
