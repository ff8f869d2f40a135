/*
 * An Android service that holds one RFCOMM connection to a classic Bluetooth device and runs
 * discovery for the device list. Connect drops any earlier link and starts a WorkThread. The
 * WorkThread opens the socket, reports OnConnected, and passes each read chunk to the Acceptor.
 * Connect, Disconnect and Write synchronise on the service instance, and the worker takes the same
 * lock to check whether it was replaced before asking for a reconnect. Discovery results reach the
 * list adapter through FoundDeviceBroadcastReceiver.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;

using Java.IO;
using Java.Lang;
using Java.Util;

using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using Cyritro.Services;

namespace Cyritro.Bluetooth.Classic
{
	[Android.App.Service]
	public class BluetoothService: BluetoothBaseService
	{
		/// <summary>
		/// The well-known Serial Port Profile UUID, used to open the RFCOMM socket.
		/// </summary>
		private const string BluetoothUartUuid = "00001101-0000-1000-8000-00805F9B34FB";

		private WorkThread workThread;
		private BroadcastReceiver foundDeviceBroadcastReceiver;
		private bool registered;
		private BluetoothConfigurationDialog configDialog;

		// interface impl
		public override bool IsConnected { 
			// True only once the worker has opened its socket and entered its read loop.
			get { return workThread != null ? workThread.Running : false; }
		}


		public override bool IsGoingToConnect {
			// True as soon as a worker exists, including while its socket is still connecting.
			get  { return workThread != null; }
		}



		#region Service interface

		public override IBinder OnBind (Intent intent)
		{
			Logger.Debug (this, "OnBind() - bound to BluetoothService");
			return new ServiceBinder<BluetoothService>(this);
		}

		#endregion

		public BluetoothService () : base ("bl0")
		{
			ConnectionState = BluetoothConnectionState.Disconnected;
			Acceptor = NmeaScannerFactory.New (UsbInstanceEnum.Services_Bluetooth);

			foundDeviceBroadcastReceiver = new FoundDeviceBroadcastReceiver(this);
		}
			
		#region override method interface

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected override bool Connect (BluetoothDevice device)
		{
			// An existing connected link is kept; any other state, including a pending attempt, is
			// torn down before the new one.
			if (ConnectionState == BluetoothConnectionState.Connected) {
				return true;
			} else
				Disconnect ();

			if (device == null || string.IsNullOrEmpty (device.Address)) {
				Error = device == null ? "Device not found. Unable to connect." : "Device was found with unknown address";
				Logger.Warn (this, Error);
				ConnectionState = BluetoothConnectionState.Error;
				return false;
			}

			Logger.Debug (this, string.Format ("Try connecting to: {0}", device));
			// Discovery is cancelled first, because an active inquiry competes with the RFCOMM
			// connect.
			adapter.CancelDiscovery ();

			workThread = new WorkThread (device, this);
			workThread.Start ();
			return true;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void Disconnect ()
		{
			if (workThread != null) {
				ConnectionState = BluetoothConnectionState.Disconnecting;
				workThread.Close ();	// send closing signal to the runnable thread
				workThread = null;
			}

			ConnectionState = BluetoothConnectionState.Disconnected;
		}

		/// <summary>
		/// Reads the worker under the lock but writes outside it, so a slow write does not hold up
		/// Connect or Disconnect.
		/// </summary>
		public override void Write (byte[] data, int size = -1)
		{
			WorkThread r;
			lock (this) {
				if (ConnectionState != BluetoothConnectionState.Connected)
					return;
				r = workThread;
			}

			r.Write(data);
		}

		/// <summary>
		/// Registers the receiver, then restarts discovery if one is already running, so each call
		/// begins a fresh inquiry.
		/// </summary>
		public override void StartScanner (IBluetoothDeviceListAdapter<BluetoothDevice> listAdapter)
		{
			base.StartScanner (listAdapter);
			Register ();

			if (adapter.IsDiscovering) {
				adapter.CancelDiscovery ();
			}

			Logger.Debug (this, "Start the bluetooth scanner!!!");
			adapter.StartDiscovery ();
		}

		public override void StopScanner ()
		{
			Unregister ();

			Logger.Debug (this, "Stop the bluetooth scanner!!!");
			adapter.CancelDiscovery ();
		}

		#endregion

		#region private method
		/// <summary>
		/// The registered flag keeps the receiver from being registered or unregistered twice.
		/// </summary>
		private void Register ()
		{
			if (registered)
				return;

			IntentFilter filter = new IntentFilter ();

			filter.AddAction (BluetoothDevice.ActionFound);
			filter.AddAction (BluetoothAdapter.ActionDiscoveryFinished);

			RegisterReceiver (foundDeviceBroadcastReceiver, filter);
			registered = true;
		}

		private void Unregister ()
		{
			if (!registered)
				return;

			registered = false;
			UnregisterReceiver (foundDeviceBroadcastReceiver);
		}

		private void AddDevice (BluetoothDevice device)
		{
			listAdapter.AddDevice (device);
		}

		/// <summary>
		/// Commands 15 and 16 only log the selected device and the adapter state. Any other value
		/// is cast to RnbtCommand and sent, with the fourth NMEA field, to a configuration dialog
		/// that is created once.
		/// </summary>
		public override void Test (int cmd, NmeaDataMessage nmea)
		{
			switch (cmd) {
			case 15:
				if (btChannel.HasSelectedDevice) {
					var device = adapter.GetRemoteDevice (btChannel.DeviceAddress);
					Logger.Debug (this, "Find device: " + device);
					if (device != null)
						Logger.Debug (this, device.Name);
				}
				break;
			case 16:
				Logger.Debug (this, string.Format ("Is Bluetooth enabled {0}", adapter.IsEnabled));
				break;
			default:
				if (configDialog == null)
					configDialog = new BluetoothConfigurationDialog (this);
				configDialog.ProcBluetoothCommand ((RnbtCommand)cmd, nmea [3]);
				break;
			}
		}

		private class FoundDeviceBroadcastReceiver : BroadcastReceiver
		{
			BluetoothService service;

			internal FoundDeviceBroadcastReceiver (BluetoothService service)
			{
				this.service = service;
			}
			public override void OnReceive (Context context, Intent intent)
			{
				string action = intent.Action;

				if (action == BluetoothDevice.ActionFound) {

					BluetoothDevice device = (BluetoothDevice)intent.GetParcelableExtra(BluetoothDevice.ExtraDevice);
					var rssi = intent.GetShortExtra(BluetoothDevice.ExtraRssi, short.MinValue);

					// Bonded devices are skipped because ScanDevice already seeds the list with
					// them.
					if (device.BondState != Bond.Bonded) {
						service.AddDevice (device);
					}
				}
			}
		}
			
		#endregion

		private class WorkThread : Java.Lang.Thread
		{
			/// <summary>
			/// Volatile because Close runs on another thread while Run reads and replaces the
			/// socket.
			/// </summary>
			private volatile BluetoothSocket socket;

			private readonly BluetoothService service;
			private readonly BluetoothDevice device;

			private volatile bool running;

			// interface impl
			public bool Running {
				// All three must hold: the thread is alive, the read loop has started, and the
				// socket is still set.
				get { return IsAlive && running && socket != null; }
			}

			// constructor method
			public WorkThread (BluetoothDevice device, BluetoothService service)
			{
				this.device = device;
				this.service = service;
				socket = null;
			}

			// the normal connect method
			public override void Run ()
			{
				service.ConnectionState = BluetoothConnectionState.Connecting;
				Logger.Info (this, string.Format ("Connect to bluetooth device: {0}", device.Name));

				try {
					socket = device.CreateRfcommSocketToServiceRecord (BluetoothExtensions.GetUuid (BluetoothUartUuid));
					socket.Connect ();
				} catch (Java.Lang.Exception jqe) {
					Logger.Warn (this, "Failed to create Bluetooth socket", jqe.Message);
					// Close clears the socket, so Running stays false while the reconnect decision
					// is made.
					Close ();

					// No reconnect when this worker was already replaced or released by Disconnect.
					lock (service) {
						if (service.workThread != this)
							return;
					}

					// A failure message ending in "read ret: -1" retries with argument 10; any
					// other failure uses 60.
					if (jqe.Message.EndsWith ("read ret: -1"))
						service.OnReconnect (10);
					else
						service.OnReconnect (60);

					return;
				}

				var buffer = new byte[4096];

				// Set only after a successful connect, so IsConnected stays false during the
				// attempt.
				running = true;
				service.OnConnected (UsbInstanceEnum.Services_Bluetooth, device);

				while (running && socket != null) {
					try {
						// inner handler
						var s = socket;
						if (s == null)
							break;
						// Read blocks until data arrives or Close shuts the socket; a zero count
						// is ignored.
						int n = s.InputStream.Read (buffer, 0, buffer.Length);
						if (n > 0) {
							if (service.Acceptor != null)
								service.Acceptor.Receive (service, buffer, n);
						} 
					} catch (Java.Lang.Exception e) {
						// While running, other errors on a still-connected socket are logged and
						// the loop keeps reading; a "bt socket closed" message or a dropped socket
						// schedules a reconnect with 60. After Close, the error is the expected
						// wake-up and the state becomes Disconnected.
						if (running) {
							var msg = e.Message;
							if (!msg.Contains("bt socket closed")) {
								Logger.Error (this, "work thread broken", e.Message);
								if (socket != null && socket.IsConnected) {
									continue;
								}
							}
							service.OnReconnect(60);
						} else {
							Logger.Info (this, "Disconnected the bluetooth connection");
							service.ConnectionState = BluetoothConnectionState.Disconnected;
						}
						break;
					}
				}
			}

			/*
			 * Sends data to the remote device.
			 */
			public void Write (byte[] buffer)
			{
				// Nothing is sent before the read loop starts or after Close; IO errors are
				// logged, not thrown.
				var s = socket;
				if (!running || s == null) {
					return;
				}

				try {
					if (buffer != null) {
						s.OutputStream.Write (buffer, 0, buffer.Length);
						s.OutputStream.Flush();
					}
				} catch (IOException e) {
					Logger.Error (this, "Exception during write", e);
				}
			}

			/*
			 * Shuts down the connection.
			 */
			internal void Close ()
			{
				// Clearing running first makes the read loop treat the exception from the closed
				// socket as a normal disconnect.
				running = false;
				try {
					if (socket != null) {
						Logger.Debug (this, "Close the bluetooth socket");
						// unblock socket.Read or socket.Accept immediately
						socket.Close ();
					}
				} catch (IOException e) {
					Logger.Error (this, "Close the connection socket failed", e);
				}

				socket = null;
			}
		}
	}
}
