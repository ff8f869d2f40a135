/*
 * Base for Android services that drive one Bluetooth link for a BluetoothChannel: subclasses
 * supply Connect, Disconnect and Write, while this class keeps the connection state and publishes
 * each change. Initialize must run first, because it stores the channel and the default adapter
 * that Connect(string), GetSelectedDevice and OnReconnect use. Device is the channel itself, set
 * by the channel's Service setter, so name and address updates made here are persisted by that
 * channel. Each state change goes to the popup service under BtStateChanged and to a shared bool
 * state. A lost link can be retried through a scheduled task that calls back into the channel's
 * AutoConnect.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Bluetooth;
using Android.OS;
using Cyritro;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;

namespace Cyritro.Bluetooth
{
    public abstract class BluetoothBaseService : Android.App.Service, IBluetoothDeviceService
    {
        /// <summary>
        /// Stored by StartScanner so that subclasses can report the devices they discover to it.
        /// </summary>
        protected IBluetoothDeviceListAdapter<BluetoothDevice> listAdapter;
        readonly BluetoothTestService commandService;
        protected BluetoothChannel btChannel;
        /// <summary>
        /// Starts as Disconnected and changes only through the ConnectionState setter, so every
        /// change is logged and published.
        /// </summary>
        private BluetoothConnectionState connectionState = BluetoothConnectionState.Disconnected;
        /// <summary>
        /// Shared state found under BtStateChanged; the setter makes it true only while
        /// ConnectionState is Connected.
        /// </summary>
        private BoolState bluetoothConnectionBoolState;
        private readonly IPopupService popupService;
        private IDataAcceptor<object> acceptor;
        protected BluetoothAdapter adapter;
        /// <summary>
        /// Pending reconnect job; while it is non-null, OnReconnect adjusts this job instead of
        /// scheduling another.
        /// </summary>
        private ScheduleTask reconnectTask;

        public BluetoothBaseService(string commandServiceName = "ble")
        {
            // Builds the command service with this instance, and looks up the popup service and
            // the shared bool state once, at construction.
            commandService = new BluetoothTestService((IBluetoothBaseService)this, commandServiceName);
            popupService = ServiceContainer.GetService<IPopupService>();
            bluetoothConnectionBoolState = StateService.This.Find<BoolState>(BluetoothConstants.BtStateChanged);
        }

        public override bool OnUnbind(Intent intent)
        {
            // Drops the link before the base handling runs, so a client unbinding ends any open
            // connection.
            Disconnect();
            return base.OnUnbind(intent);
        }

        public override void OnCreate()
        {
            base.OnCreate();
            Logger.Debug(this, "OnCreate");
        }

        public override void OnDestroy()
        {
            Logger.Debug(this, "OnDestroy");
            base.OnDestroy();
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // Any failure while logging is swallowed; Sticky asks Android to recreate the service
            // if it is killed.
            try
            {
                Logger.Debug(this, "Received start id "+startId+": "+intent);
            }
            catch (System.Exception)
            {
            }
            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Returns false when the device has no Bluetooth adapter; adapter then stays null, and
        /// Connect(string) and GetSelectedDevice both call it.
        /// </summary>
        public virtual bool Initialize(BluetoothChannel btChannel)
        {
            this.btChannel = btChannel;
            this.adapter = BluetoothAdapter.DefaultAdapter;
            if (null == adapter)
            {
                Logger.Error(this, "Unable to obtain a BluetoothAdapter.");
                return false;
            } 
            return true;
        }

        public bool ConnectionMode
        {
            get;
            set;
        }

        public IBluetoothDevice Device
        {
            get;
            set;
        }

        protected abstract bool Connect(BluetoothDevice device);

        public abstract void Disconnect();

        public abstract void Write(byte[] data, int size = -1);

        public virtual bool IsConnected { get { return false; } }

        public BluetoothConnectionState ConnectionState
        {
            get
            {
                return connectionState;
            }
            protected set
            {
                // Setting the same value again is a no-op, so nothing is logged or published
                // twice.
                if (connectionState == value)
                    return;
                // Falls back to the runtime type name when the device has no stored name.
                string deviceName = Device.DeviceName;
                if (string.IsNullOrEmpty(deviceName))
                    deviceName = this.GetType().Name;
                Logger.Debug(this, string.Format("Device '{2}' state changed from '{0}' to '{1}'", connectionState, value, deviceName));
                connectionState = value;
                if (connectionState == BluetoothConnectionState.Error)
                    Logger.Error(this, string.Format("'{0}'", this.Error));
                // BluetoothPlugin turns popups under this key into an app-wide broadcast.
                popupService.Popup(BluetoothConstants.BtStateChanged, connectionState);
                bluetoothConnectionBoolState.Value = connectionState == BluetoothConnectionState.Connected;
            }
        }

        public string Error { get; internal set; }

        public IDataAcceptor<object> Acceptor
        {
            get
            {
                return acceptor;
            }
            set
            {
                acceptor = value;
            }
        }

        public virtual bool IsGoingToConnect { get { return false; } }

        public bool Connect(string address)
        {
            BluetoothDevice device = adapter.GetRemoteDevice(address);
            // When already connected, returns true without touching the current link, even if
            // address names another device.
            if (this.ConnectionState == BluetoothConnectionState.Connected)
                return true;
            // Closes any current link first, then sets ConnectionMode before the subclass
            // connects.
            this.Disconnect();
            ConnectionMode = true;
            return Connect(device);
        }

        /// <summary>
        /// The btChannel parameter is a channel id and hides the field. Copies the name and address
        /// into Device, which the channel persists, and lets the selector clear a matching pending
        /// selection. It then marks the state Connected and selects that id, which also rewrites
        /// "devid" and "ble".
        /// </summary>
        public virtual void OnConnected(int btChannel, BluetoothDevice device)
        {
            if (null != device)
            {
                Device.DeviceName = device.Name;
                Device.DeviceAddress = device.Address;
                BluetoothSelector.This.OnConnected(device);
            }
            this.ConnectionState = BluetoothConnectionState.Connected;
            BluetoothSelector.This.SwitchDeviceChannel(btChannel);
        }

        public BluetoothDevice GetSelectedDevice(IBluetoothDeviceListAdapter<BluetoothDevice> listAdapter)
        {
            // Returns the remote device for the stored address only when that address is among the
            // adapter's bonded devices; otherwise, including when no address is stored, it returns
            // null.
            if (!string.IsNullOrEmpty((Device.DeviceAddress)))
            {
                ICollection<BluetoothDevice> pairedDevices = adapter.BondedDevices;
                if (null != pairedDevices)
                {
                    BluetoothDevice device = adapter.GetRemoteDevice(Device.DeviceAddress);
                    if (null != device && pairedDevices.Where(d => d.Address.Equals(Device.DeviceAddress)).Count() > 0)
                        return device;
                }
            }
            return null;
        }

        public virtual void OnReconnect(int retryTime = 60)
        {
            // Only the service of the currently selected Bluetooth channel schedules reconnects.
            if (BluetoothSelector.This.Channel.Service != this || !BluetoothSelector.This.IsBluetoothDeviceChannel)
                return;
            // With a job pending, this only shortens its countdown: a pending 45 with retryTime 2
            // becomes 2, while retryTime 60 leaves 45.
            if (null != reconnectTask)
            {
                if (reconnectTask.CountDown > retryTime)
                    reconnectTask.CountDown = retryTime;
                return;
            }
            // Drops the current link 1000 ms later. The job clears reconnectTask before calling
            // the channel's AutoConnect with Reconnect, so a later call can schedule again.
            Cyritro.UIThreadRunnable.PostDelayed(() => { Disconnect(); }, 1000);
            reconnectTask = ServiceContainer.GetService<IScheduleTaskService>().AddTask(retryTime, (t) =>
                {
                    reconnectTask = null;
                    btChannel.AutoConnect(AutoConnectionKind.Reconnect);
                });
        }

        /// <summary>
        /// The base only remembers the adapter; subclasses that scan override this.
        /// </summary>
        public virtual void StartScanner(IBluetoothDeviceListAdapter<BluetoothDevice> listAdapter)
        {
            this.listAdapter = listAdapter;
        }

        public virtual void StopScanner()
        {
        }

        public virtual void Test(int cmd, NmeaDataMessage nmea)
        {
        }
    }
}
