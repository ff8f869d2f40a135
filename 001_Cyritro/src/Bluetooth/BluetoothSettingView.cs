/*
 * A fragment that lets the user scan for Bluetooth devices, pick one, and connect or disconnect it
 * with a switch. Scanning always goes through the classic scanner service. Connection calls go
 * through BluetoothService, which uses the BLE service only when the selector reports a BLE device
 * and the phone supports LE. Tapping a list row runs VerifyDevice and then OnSelectDevice, which
 * closes any active channel, shows the device and calls TurnOnDevice. A 2-second UITimer and a
 * "bt.state.changed" broadcast both refresh the switch and the state text, and the timer also ends
 * a scan after about 60 seconds.
 */
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Views;
using Evteza;
using System.Threading;
using Evteza.Diagnostics;
using System;
using System.Linq;
using Android.App;
namespace Cyritro.Bluetooth
{
	public class BluetoothSettingView : BaseFragment, 
	CompoundButton.IOnCheckedChangeListener
	{
		/// <summary>
		/// Menu item id that OnOptionsItemSelected maps to SwitchCommandMode; SwitchCommandMode
		/// also passes it to Thread.Sleep, which gives a 100 ms pause.
		/// </summary>
		const int BtConfigId = 100;

		private ListView list;

		private DeviceListAdapter deviceListAdapter;

		private DeviceListAdapter pairedDeviceListAdapter;

		private readonly IBluetoothDeviceService bleService;

		private BluetoothDevice selectedDevice;

		private TextView stateView;

		private Android.Widget.Switch connectingSwitch;

		private View rootView;

		private UITimer timer;

		private IMenuItem itemScan;

		private IMenuItem itemRefresh;

		/// <summary>
		/// Tracks whether the classic scanner runs; ScanDevice compares against it, so a repeated
		/// start or stop does nothing.
		/// </summary>
		private bool scanning = false;

		private LinearLayout selectedDeviceLayout;

		private TextView deviceNameView;

		private BluetoothConfigurationDialog configDialog;

		/// <summary>
		/// Set when the view is created, paused or sent to system settings; the next OnResume
		/// clears it and may reconnect once.
		/// </summary>
		private bool goSystemBluetoothSetting = false;

		/// <summary>
		/// True while UpdateConnectionState sets the switch, so OnCheckedChanged ignores those
		/// programmatic changes instead of toggling the connection.
		/// </summary>
		private bool lockSwitchListener = false;

		/// <summary>
		/// Seconds of scanning, counted by the timer in steps of 2; reaching 60 stops the scan.
		/// </summary>
		private int timeCount = 0;

		/// <summary>
		/// Example: with a BLE device selected on a phone without LE support, bleService is null,
		/// so the classic scanner service is returned.
		/// </summary>
		public IBluetoothDeviceService BluetoothService {
			get {
				if (BluetoothSelector.This.IsBleDevice && bleService != null)
					return bleService;
				return ScannerBluetoothService;
			}
		}

		public IBluetoothDeviceService ScannerBluetoothService {
			get;
		}

		#region internal method interface

		internal void ScrollToBottom (int v)
		{
			list.SetSelection (v);
		}

		/// <summary>
		/// Compares by address only and returns false when nothing is selected.
		/// </summary>
		internal bool TestDuplicateDevice (BluetoothDevice d)
		{
			return selectedDevice != null && selectedDevice.Address.Equals (d.Address);
		}

		#endregion

		public BluetoothSettingView ()
			: base (999, "BluetoothSettingView")
		{
			IsTopLevel = false;
			// The classic service under the "Bluetooth" key, used for scanning whatever the
			// selected device type.
			ScannerBluetoothService = ServiceContainer.GetService<IBluetoothDeviceService> ("Bluetooth");

			var hasBle = Application.Context.PackageManager.HasSystemFeature(Android.Content.PM.PackageManager.FeatureBluetoothLe);
			if (hasBle)
				bleService = ServiceContainer.GetService<IBluetoothDeviceService> ("Ble");

			// This receiver only refreshes the connection state display when a broadcast arrives.
			intentReceiver = new UpdateReceiver (this);
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			HasOptionsMenu = true;
			SetTitle(Application.Context.GetString (Resource.String.BluetoothSetting));
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			rootView = inflater.Inflate (Resource.Layout.bt_device_view, container, false);

			selectedDeviceLayout = rootView.FindViewById<LinearLayout> (Resource.Id.paired_bt_device_title);
			deviceNameView = rootView.FindViewById<TextView> (Resource.Id.paired_bt_device_name);

			// Starts from the selector's remembered device, so the header shows it before any
			// scan.
			selectedDevice = BluetoothSelector.This.PairedDevice;

			connectingSwitch = rootView.FindViewById<Switch> (Resource.Id.connect_switch);
			connectingSwitch.SetOnCheckedChangeListener (this);

			if (selectedDevice == null) {
				selectedDeviceLayout.Visibility = ViewStates.Invisible;
			} else {
				SetPairedDevice ();
			}

			list = rootView.FindViewById<ListView> (Resource.Id.device_list);
			list.ItemsCanFocus = true;

			// Any exception from the lookup or the connect path is swallowed, so a failed tap
			// leaves the screen as it was.
			list.ItemClick += (sender, e) => {
				try {
					var d = deviceListAdapter.GetDevice (e.Position);
					if (VerifyDevice (d)) {
						// The device listener is stopped only when VerifyDevice reports a real
						// change of selection.
						BluetoothChannel.StopBluetoothDeviceListener ();
						OnSelectDevice ();
					}
				} catch {
				}
			};

			deviceListAdapter = new DeviceListAdapter (this);

			list.Adapter = deviceListAdapter;

			stateView = rootView.FindViewById<TextView> (Resource.Id.bt_connected_state);
			UpdateConnectionState ();

			// Example: after 30 ticks during a scan, timeCount reaches 60; it resets to 0 and a
			// posted ScanDevice(false) ends the scan.
			timer = new UITimer (2, () => {
				UpdateConnectionState ();

				if (!scanning)
					return;

				timeCount += 2;
				if (timeCount < 60)
					return;
				timeCount = 0;

				UIThreadRunnable.PostDelayed (() => ScanDevice(false), 0);
			});

			// Lets the first OnResume after creation attempt a reconnect.
			goSystemBluetoothSetting = true;
			return rootView;
		}

		/// <summary>
		/// Returns true and records the new selection unless the same address is picked while it is
		/// connected or connecting. If the selected device has an empty name, it returns true at
		/// once without notifying the selector or replacing selectedDevice.
		/// </summary>
		private bool VerifyDevice (BluetoothDevice newDevice)
		{
			bool changed = true;
			if (selectedDevice != null && selectedDevice.Address.Equals(newDevice.Address))
			{
				if (string.IsNullOrEmpty(selectedDevice.Name))
					return changed;
				if (BluetoothService.IsGoingToConnect || BluetoothService.IsConnected) {
					changed = false;
				}
			}

			if (changed) {
				BluetoothSelector.This.OnSelectionChanged (selectedDevice, newDevice);
				selectedDevice = newDevice;
			}
			return changed;
		}

		/// <summary>
		/// Hides the header when no device is selected. If a paired adapter exists, it removes
		/// entries missing from the bonded list and adds the rest; AddDevice skips addresses
		/// already present.
		/// </summary>
		private void UpdatePairedDeviceList (View rootView, System.Collections.Generic.ICollection<BluetoothDevice> devices)
		{
			if (devices != null) {	
				var lists = devices.ToList();
				bool showItem = true;
				if (selectedDevice != null) {
					showItem = false;
					// This filter uses Equals on the device objects, while the adapter sync below
					// compares addresses.
					lists = (from d in devices where !d.Equals (selectedDevice) select d).ToList ();
				}
				selectedDeviceLayout.Visibility = showItem ? ViewStates.Invisible : ViewStates.Visible;

				if (pairedDeviceListAdapter != null) {
					// Copied to an array because entries are removed from the live list inside the
					// loop.
					var items = pairedDeviceListAdapter.Devices.ToArray ();
					foreach (var d in items) {
						int i = lists.FindIndex (d0 => d0.Address.Equals (d.Address));
						if (i == -1) {
							pairedDeviceListAdapter.Devices.Remove (d);
							pairedDeviceListAdapter.NotifyDataSetChanged ();
						}
					}
						
					lists.ForEach (d => pairedDeviceListAdapter.AddDevice (d));
					PairedLayoutVisibility = devices.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
				}
			}
		}

		public ViewStates PairedLayoutVisibility {
			set { 
			}
		}

		public override void OnResume ()
		{
			// Bonded devices are re-read on every resume.
			UpdatePairedDeviceList (rootView, (BluetoothAdapter.DefaultAdapter.BondedDevices));

			UpdateConnectionState ();

			if (goSystemBluetoothSetting) {
				goSystemBluetoothSetting = false;
				// Reconnects with argument 2 only once per return, and only when Bluetooth is
				// enabled, a device is selected, and the service is neither connected nor
				// connecting.
				if (!BluetoothService.IsConnected && 
					BluetoothService.ConnectionState != BluetoothConnectionState.Connecting)
				if (BluetoothAdapter.DefaultAdapter.IsEnabled
					&& selectedDevice != null) {
					BluetoothService.OnReconnect (2);
				}
			}

			base.OnResume ();

			timeCount = 0;
			// The count restarts at zero, so a scan started after resume gets the full 60 seconds.
			timer.Start = true;
		}

		public override void OnPause ()
		{
			goSystemBluetoothSetting = true;
			timer.Start = false;
			// Ends any scan when leaving; ScanDevice returns at once if none runs.
			ScanDevice (false);
			base.OnPause ();
		}

		public override void OnDestroyView ()
		{
			timer.Dispose ();
			base.OnDestroyView ();
		}

		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);

			BluetoothSelector.This.EnableBluetooth ();
		}

		private void SetPairedDevice ()
		{
			selectedDeviceLayout.Visibility = ViewStates.Visible;
			deviceNameView.Text = BluetoothSelector.This.GetDeviceName (selectedDevice);
		}

		/// <summary>
		/// Works as a toggle. If the service is connecting or connected, it clears ConnectionMode
		/// and disconnects. Otherwise it stops any scan and posts Connect 500 ms later, or at once
		/// when no scan was running.
		/// </summary>
		private void TurnOnDevice ()
		{
			try {
				BluetoothSelector.This.UpdateDevice (selectedDevice);

				if (BluetoothService.IsGoingToConnect) {
					BluetoothService.ConnectionMode = false;
					BluetoothService.Disconnect ();
				} else {
					var delay = 0;
					if (scanning) {
						ScanDevice (false);
						delay = 500;
					}
					UIThreadRunnable.PostDelayed ( () => BluetoothService.Connect (selectedDevice.Address), delay);
				}
			} catch (System.Exception e) {
				Logger.Error (this, e);
			}
		}

		#region Implements option menu

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate (Resource.Menu.ble_scan, menu);
		}

		/// <summary>
		/// Starting clears the list, seeds it with bonded devices, and hands the adapter to the
		/// scanner, which appends found devices. Stopping hides the progress item and stops the
		/// scanner. itemScan and itemRefresh must already be set by OnPrepareOptionsMenu.
		/// </summary>
		public void ScanDevice (bool enable)
		{
			if (scanning == enable)
				return;
			
			scanning = enable;
			if (scanning) {
				BluetoothChannel.StopBluetoothDeviceListener ();

				timeCount = 0;
				itemRefresh.SetVisible (true);
				itemScan.SetTitle ("Stop");

				if (deviceListAdapter.Count > 0) {
					deviceListAdapter.Clear ();
					deviceListAdapter.NotifyDataSetChanged ();
				}

				foreach (var d in BluetoothAdapter.DefaultAdapter.BondedDevices) {
					deviceListAdapter.AddDevice (d);
				}
				if (deviceListAdapter.Count > 0)
					deviceListAdapter.NotifyDataSetChanged ();

				ScannerBluetoothService.StartScanner (deviceListAdapter);
			} else {
				itemRefresh.SetVisible (false);
				itemScan.SetTitle ("Scan");
				ScannerBluetoothService.StopScanner ();
			}
		}

		public override void OnPrepareOptionsMenu (IMenu menu)
		{
			itemScan = menu.FindItem (Resource.Id.menu_bt_scan);
			itemRefresh = menu.FindItem (Resource.Id.menu_bt_scan_progress);
			itemRefresh.SetVisible (false);
			itemRefresh.SetActionView (Resource.Layout.bt_scan_progress);

			// Hides the base command group and the system settings item on this screen.
			menu.SetGroupVisible (Resource.Id.group_bt_command_base, false);
			var item = menu.FindItem(Resource.Id.menu_bt_setting);
			item.SetVisible(false);
			base.OnPrepareOptionsMenu (menu);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.menu_bt_setting: {
					var intent = new Intent ("android.settings.BLUETOOTH_SETTINGS");
					StartActivity (intent);
					goSystemBluetoothSetting = true;
				}
				break;
			case Resource.Id.menu_bt_scan:
				ScanDevice (!scanning);
				break;
			case BtConfigId :
				SwitchCommandMode ();
				break;
			}
			return true;
		}

		/**
	 * Attempts to switch the bluetooth module onto the command mode.
	 */
		private void SwitchCommandMode ()
		{
			// Runs only while connected. It sends CommandMode, blocks the calling thread for
			// BtConfigId milliseconds, then sends the base setting and test commands, reusing one
			// dialog across calls.
			if (BluetoothService.ConnectionState == BluetoothConnectionState.Connected) {
				if (configDialog == null)
					configDialog = new BluetoothConfigurationDialog (BluetoothService);
				configDialog.ProcBluetoothCommand (RnbtCommand.CommandMode, "");
				System.Threading.Thread.Sleep (BtConfigId);
				configDialog.ProcBluetoothCommand (RnbtCommand.BaseSettingOrChangeBaudrate, "");
				configDialog.ProcBluetoothCommand (RnbtCommand.TestDialog, "");
			} else {
				PopupToast.MakeText (global::Android.App.Application.Context, "Bluetooth Configuration", "Please connect to the bluetooth device", ToastLength.Short);
			}
		}

		#endregion

		/// <summary>
		/// When the current channel is connected or connecting, it is disconnected first and the
		/// selection is applied 500 ms later; otherwise the selection is applied at once.
		/// </summary>
		private void OnSelectDevice ()
		{
			if (selectedDevice == null)
				return;
	
			var channel = BluetoothSelector.This.Channel;
			if (channel != null && (channel.Service.IsConnected || channel.Service.IsGoingToConnect)) {
				channel.Service.Disconnect ();
				UIThreadRunnable.PostDelayed (() => {
					SetPairedDevice ();
					TurnOnDevice();
				}, 500);
			} else {
				SetPairedDevice ();
				TurnOnDevice ();
			}
		}

		private void PrepareToConnect (BluetoothDevice device)
		{
			if (device == null)
				return;

			UpdatePairedDeviceList (rootView, BluetoothAdapter.DefaultAdapter.BondedDevices);
		}

		protected override IntentFilter RegisterFilter {
			get {
				var filter = new IntentFilter ();
				filter.AddAction ("bt.state.changed");
				return filter;
			}
		}

		/// <summary>
		/// An Error state shows the service's error text instead of the state name; finally
		/// releases the lock even if a service call throws.
		/// </summary>
		private void UpdateConnectionState ()
		{
			lockSwitchListener = true;
			try {
				connectingSwitch.Checked = BluetoothService.IsConnected;

				var stateText = BluetoothService.ConnectionState.ToString ();
				if (BluetoothService.ConnectionState == BluetoothConnectionState.Error)
					stateText = BluetoothService.Error;

				stateView.Text = stateText;
			} finally {
				lockSwitchListener = false;
			}
		}

		public class UpdateReceiver : BroadcastReceiver
		{
			private BluetoothSettingView view;

			public UpdateReceiver (BluetoothSettingView view)
			{
				this.view = view;
			}

			public override void OnReceive (Context context, Intent intent)
			{
				this.view.UpdateConnectionState ();
			}
		}

		#region OnCheckedChangeListener impl

		public void OnCheckedChanged (CompoundButton buttonView, bool isChecked)
		{
			if (lockSwitchListener)
				return;

			// XOR is true only when the switch disagrees with the connection, for example checked
			// while disconnected, so TurnOnDevice toggles it.
			if (isChecked ^ BluetoothService.IsConnected) {
				TurnOnDevice ();
			}
		}

		#endregion
	}
}
