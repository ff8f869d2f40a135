/*
 * Runs an Android service that connects to one BLE device and treats a fixed GATT service, with
 * one write characteristic and one notifying read characteristic, as a byte stream. Connect opens
 * the GATT link through BleCallback, whose callbacks chain service discovery, ResolveUartService,
 * the notification descriptor write and a delayed OnConnected. Incoming notifications pass through
 * ReadData into inboundDataQueue, which feeds the NMEA scanner; accepted messages stamp
 * lastReceivedIncomingTime, which a scheduled monitor reads to request a reconnect after 60
 * seconds of silence. Outgoing data goes through OutSegmentQueue, which splits it into
 * MaxOutPacketSize chunks and sends them one at a time. Initialize must run before Connect or
 * Disconnect because it creates bleCallback.
 */
using System;
using System.Linq;
using System.Text;

using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.App;
using Android.Bluetooth;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Threading;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Views;
using Cyritro.Services;

namespace Cyritro.Bluetooth.Ble
{
    /// <summary>
    /// Besides being a bound service, the class is the callback passed to the adapter's legacy
    /// StartLeScan, so scan results arrive in OnLeScan.
    /// </summary>
    [Android.App.Service]
    public class BleService : BluetoothBaseService, BluetoothAdapter.ILeScanCallback
    {
        /// <summary>
        /// Builds the receive path: the scanner's acceptor is wrapped in a filter that also records
        /// activity, and the inbound queue is started so notifications can be parsed as soon as a
        /// link exists.
        /// </summary>
        public BleService() : base("ble")
        {
            var acceptor = NmeaScannerFactory.New(IntervalForStoppedIncomingMessage, null);
            this.Acceptor = acceptor;
            this.lastReceivedIncomingTime = DateTimeHelper.GetTimeSecs(DateTime.UtcNow);
            // Kept so the wrapper below can forward accepted messages to the scanner's own
            // handler.
            this.orignalAction = acceptor.Acceptor;
            acceptor.Acceptor = (n) =>
            {
                // An SMDP message passes only when field 1 parses to a DeviceKey other than Other;
                // a non-SMDP message always passes.
                bool qSmdp = n.IsSmdp();
                Evteza.Text.Smdp.DeviceKey keyFlags = Evteza.Text.Smdp.DeviceKey.Other;
                if (qSmdp)
                {
                    try
                    {
                        keyFlags = (Evteza.Text.Smdp.DeviceKey)n.GetInt(1);
                    }
                    catch (FormatException)
                    {
                        // An unparsable key leaves keyFlags at Other, so after field 0 is logged
                        // the message is dropped by the check below.
                        Logger.Warn(this, n.GetString(0));
                    }

                    if (Evteza.Text.Smdp.DeviceKey.Other == keyFlags)
                        return;
                }
                // Only forwarded messages count as activity, so a stream of dropped SMDP messages
                // still lets the silence monitor fire.
                this.lastReceivedIncomingTime = DateTimeHelper.GetTimeSecs(DateTime.UtcNow);
                orignalAction(n);
            };
            // GATT callbacks only enqueue raw chunks; this handler passes each one to the scanner
            // under the device's name, or "BLE" when no device is set, which is the same label
            // ToString returns.
            this.inboundDataQueue = new ThreadedQueue<byte[]>((d) =>
            {
                var deviceName = "BLE";
                if (Device != null)
                    deviceName = Device.DeviceName;
                Acceptor?.Receive(deviceName, d, d.Length);
            });
            this.inboundDataQueue.Start();
        }
        /// <summary>
        /// Target of the current or last connection; ResolveUartService reconnects to it, and
        /// pairing broadcasts are filtered against it.
        /// </summary>
        Android.Bluetooth.BluetoothDevice device;
        Android.Bluetooth.BluetoothGatt gatt;
        /// <summary>
        /// Filled by ResolveUartService and set to null by Disconnect; a null writeCharacteristic
        /// makes writes fail and causes write callbacks to be ignored.
        /// </summary>
        BluetoothGattCharacteristic readCharacteristic, writeCharacteristic;
        ThreadedQueue<byte[]> inboundDataQueue;
        /// <summary>
        /// Keeps the LE scan from being started twice or stopped when it is not running.
        /// </summary>
        bool isDiscovering = false;
        /// <summary>
        /// Created in Initialize; both Connect and Disconnect dereference it.
        /// </summary>
        BleCallback bleCallback;

        public BluetoothGatt Gatt { get { return gatt; } }

        /// <summary>
        /// Returns true once the GATT connection has been requested, not once it is established;
        /// progress then arrives in BleCallback. A null device or an empty address sets the Error
        /// state and returns false.
        /// </summary>
        protected override bool Connect(BluetoothDevice device)
        {
            BluetoothDevice remoteDevice = device;

            if (remoteDevice == null)
            {
                this.Error = "Device not found.  Unable to connect.";
                this.ConnectionState = BluetoothConnectionState.Error;
                return false;
            }

            if (string.IsNullOrEmpty(remoteDevice.Address))
            {
                this.Error = "Device was found with unknown address";
                this.ConnectionState = BluetoothConnectionState.Error;
                return false;
            }

            this.ConnectionState = BluetoothConnectionState.Connecting;
            this.device = remoteDevice;
            // Receivers are registered before the GATT connect, so a disconnect or pairing
            // broadcast that arrives during connection is already handled.
            this.bleCallback.RegisterReceiver();
            // The ConnectGatt overload that takes a transport exists from API 23 (M), and there
            // the LE transport is requested explicitly; older versions use the overload without a
            // transport.
            if (Android.OS.Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                // Passing true for autoConnect lets Android finish the connection later, when the
                // device becomes available.
                gatt = remoteDevice.ConnectGatt(this.ApplicationContext, true, bleCallback);
            }
            else
            {
                gatt = remoteDevice.ConnectGatt(this.ApplicationContext, true, bleCallback, BluetoothTransports.Le);
            }
            Logger.Debug(this, "Connect to the device", remoteDevice.Name);
            return true;
        }

        /// <summary>
        /// Tears the link down in order: stops the silence monitor unless ConnectionMode is set,
        /// drops the characteristics so late write callbacks are ignored, then disconnects and
        /// closes the GATT handle. Receivers are unregistered even when no GATT handle exists.
        /// </summary>
        public override void Disconnect()
        {
            if (!ConnectionMode)
            {
                if (bleIncomingMonitor != null)
                {
                    bleIncomingMonitor.Stop();
                    bleIncomingMonitor = null;
                }
            }
            if (gatt != null)
            {
                ConnectionState = BluetoothConnectionState.Disconnecting;
                if (writeCharacteristic != null)
                    writeCharacteristic.Dispose();
                if (readCharacteristic != null)
                    readCharacteristic.Dispose();
                writeCharacteristic = null;
                readCharacteristic = null;

                gatt.Disconnect();
                try
                {
                    // A failure in Close is swallowed, so the state still ends as Disconnected.
                    gatt.Close();
                }
                catch { }
                // A null gatt makes IsConnected and IsGoingToConnect false, and lets
                // OnConnectionStateChange recognise a late Connected event as belonging to a
                // closed link.
                gatt = null;
                ConnectionState = BluetoothConnectionState.Disconnected;
            }
            bleCallback.UnregisterReceiver();
        }

        /// <summary>
        /// Called after service discovery. Returns true only when the service, both characteristics
        /// and the notification request are all in place; a failure at any step sets the Error
        /// state. A missing GATT handle instead triggers a fresh Connect to the stored device.
        /// </summary>
        private bool ResolveUartService()
        {
            bool foundService = false;
            if (gatt == null)
            {
                SetError("BLE was disconnected before resolve UART");
                if (device != null) Connect(device);
            }
            else
            {
                var service = gatt.GetService(BluetoothExtensions.GetUuid("49535343-fe7d-4ae5-8fa9-9fafd205e455"));
                if (service != null)
                {
                    writeCharacteristic = service.GetCharacteristic(BluetoothExtensions.GetUuid("49535343-8841-43f4-a8d4-ecbe34729bb3"));
                    if (writeCharacteristic != null)
                    {
                        readCharacteristic = service.GetCharacteristic(BluetoothExtensions.GetUuid("49535343-1e4d-4bd9-ba61-23c647249616"));
                        if (readCharacteristic != null)
                        {
                            foundService = SetCharacteristicNotification(true);
                        }
                    }
                }
                if (!foundService)
                {
                    SetError("BLE Service Discovery failed. Retry.");
                }
            }
            return foundService;
        }

        /// <summary>
        /// Enables notifications on the read characteristic in two steps. Local registration makes
        /// changes reach OnCharacteristicChanged, and writing the enable value to the descriptor
        /// asks the device to send them. The descriptor write completes asynchronously in
        /// OnDescriptorWrite.
        /// </summary>
        bool SetCharacteristicNotification(bool enabled)
        {
            var lastReadCharacteristic = readCharacteristic;

            if (gatt == null)
            {
                SetError("Can't find BLE Uart characteristic");
                return false;
            }
            gatt.SetCharacteristicNotification(lastReadCharacteristic, enabled);


            var descriptor = lastReadCharacteristic.GetDescriptor(BluetoothExtensions.GetUuid("00002902-0000-1000-8000-00805f9b34fb"));
            if (descriptor == null)
            {
                SetError("Can't find BLE Uart descriptor");
                return false;
            }
            byte[] enableNotification = BluetoothGattDescriptor.EnableNotificationValue.ToArray();
            descriptor.SetValue(enableNotification);
            // False means Android did not start the write, so no OnDescriptorWrite will follow and
            // ResolveUartService reports failure.
            if (!gatt.WriteDescriptor(descriptor))
                return false;
            return true;
        }

        /// <summary>
        /// Sends one chunk by storing it in the write characteristic, running signal, then starting
        /// the GATT write. Returns true only when the write was started; an exception, such as one
        /// from a null writeCharacteristic, yields false.
        /// </summary>
        internal bool WritePacket(byte[] packet, Action signal)
        {
            bool writing = false;
            try
            {
                writing = writeCharacteristic.SetValue(packet);
                if (writing == false)
                {
                    Logger.Warn(this, "Gatt characteristic set value FAILED.");
                }
                else
                {
                    // signal sets the queue's Busy flag before the write starts, so the completion
                    // callback cannot clear Busy before it has been set. If WriteCharacteristic
                    // then fails, Busy stays set until OutSegmentQueue's timer clears it.
                    if (signal != null) signal();
                    writing = gatt.WriteCharacteristic(writeCharacteristic);
                    if (ShowingOutgoing) Logger.Debug(this, Encoding.UTF8.GetString(packet), ":" + (writing).ToString());
                }
            }
            catch { }
            return writing;
        }

        /// <summary>
        /// Chunk size used by OutSegmentQueue.Write; for example, a 45-byte packet is sent as
        /// chunks of 20, 20 and 5 bytes.
        /// </summary>
        public int MaxOutPacketSize = 20;
        /// <summary>
        /// Registered for the package name plus ".Disconnect"; any such broadcast tears the link
        /// down through Disconnect.
        /// </summary>
        class DisconnectBroadcastReceiver : BroadcastReceiver
        {
            BleCallback callback;
            internal DisconnectBroadcastReceiver(BleCallback callback)
            {
                this.callback = callback;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                Logger.Debug(this, "disconnectBroadcastReceiver");
                this.callback.service.Disconnect();
            }

        }
        /// <summary>
        /// Forwards bond-state and pairing-request broadcasts to BleCallback, which filters them by
        /// device.
        /// </summary>
        class PairingBroadcastReceiver : BroadcastReceiver
        {
            BleCallback bleCallback;
            public PairingBroadcastReceiver(BleCallback bleCallback)
            {
                this.bleCallback = bleCallback;
            }
            public override void OnReceive(Context context, Intent intent)
            {
                bleCallback.OnPairingBroadcastReceive(context, intent);
            }
        }

        /// <summary>
        /// Receives the service's GATT events and owns the two broadcast receivers, which
        /// RegisterReceiver and UnregisterReceiver attach to and remove from the application
        /// context.
        /// </summary>
        class BleCallback : BluetoothGattCallback
        {
            BroadcastReceiver disconnectBroadcastReceiver;
            BroadcastReceiver pairingBroadcastReceiver;
            IntentFilter pairingIntentFilter;

            internal readonly BleService service;

            public BleCallback(BleService s)
            {
                this.service = s;
                this.pairingIntentFilter = new IntentFilter();
                this.pairingIntentFilter.AddAction(BluetoothDevice.ActionBondStateChanged);
                this.pairingIntentFilter.AddAction(BluetoothDevice.ActionPairingRequest);
                this.disconnectBroadcastReceiver = new DisconnectBroadcastReceiver(this);
                this.pairingBroadcastReceiver = new PairingBroadcastReceiver(this);

            }

            /// <summary>
            /// Ignores broadcasts about other devices and only logs the rest; a missing extra is
            /// logged as -1.
            /// </summary>
            internal void OnPairingBroadcastReceive(Context context, Intent intent)
            {
                BluetoothDevice device = (BluetoothDevice)intent.GetParcelableExtra(BluetoothDevice.ExtraDevice);
                if (device == null || !device.Equals(service.device)) return;

                switch (intent.Action)
                {
                    case BluetoothDevice.ActionPairingRequest:
                        int pairVariant = intent.GetIntExtra(BluetoothDevice.ExtraPairingVariant, -1);
                        Logger.Debug(this, "pairing request " + pairVariant);
                        break;
                    case BluetoothDevice.ActionBondStateChanged:
                        {
                            int bondState = intent.GetIntExtra(BluetoothDevice.ExtraBondState, -1);
                            int prev = intent.GetIntExtra(BluetoothDevice.ExtraPreviousBondState, -1);
                            Logger.Debug(this, "BLE bond state " + prev + "->" + bondState);
                            break;
                        }
                    default:
                        Logger.Debug(this, "unknown broadcast " + intent.Action);
                        break;
                }
            }

            /// <summary>
            /// Completion of the notification-enable write is the last setup step. On success
            /// OnConnected runs on the UI thread 500 ms later with the selector's chosen device; on
            /// failure only Error is set.
            /// </summary>
            public override void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, [GeneratedEnum] GattStatus status)
            {
                if (descriptor.Characteristic == service.readCharacteristic)
                {
                    if (status == GattStatus.Success)
                    {
                        UIThreadRunnable.PostDelayed(() => service.OnConnected(IntervalForStoppedIncomingMessage, BluetoothSelector.This.SelectedDevice), 500);
                    }
                    else
                        OnSerialConnectError("write descriptor failed");
                }
                else
                    Logger.Debug(this, "unknown write descriptor finished, status=" + status);
            }


            /// <summary>
            /// Writes that complete after Disconnect are ignored. A failed write only records Error
            /// and leaves Busy set, so the queue's timer releases it; a successful write to the
            /// write characteristic clears Busy through service.OnCharacteristicWrite.
            /// </summary>
            public override void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
            {
                if (service.writeCharacteristic == null)
                    return;
                if (status != GattStatus.Success)
                {
                    OnSerialConnectError("write failed");
                }
                else if (characteristic == service.writeCharacteristic)
                    service.OnCharacteristicWrite(status);
            }

            public override void OnReliableWriteCompleted(BluetoothGatt gatt, [GeneratedEnum] GattStatus status)
            {
                base.OnReliableWriteCompleted(gatt, status);
                Logger.Info(this, "OnReliableWriteCompleted:", status);
            }


            /// <summary>
            /// Connected starts service discovery unless Disconnect has already cleared the
            /// service's GATT handle. Disconnected records an IO error when the link was up and a
            /// connect error otherwise; both end in Disconnected while the GATT handle is kept.
            /// </summary>
            public override void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
            {
                switch (newState)
                {
                    case ProfileState.Connected:
                        Logger.Info(this, "Connected to GATT server.");
                        if (gatt != null && service.Gatt == null)
                        {
                            service.ConnectionState = BluetoothConnectionState.Disconnected;
                            Logger.Warn(this, "BluetoothGatt instance was cloased when received a remote connection");
                        }
                        else
                        {
                            // Because the Disconnected branch keeps the handle, a later Connected
                            // event on it finds the state Disconnected and moves it back to
                            // Connecting.
                            if (service.ConnectionState == BluetoothConnectionState.Disconnected)
                            {
                                service.ConnectionState = BluetoothConnectionState.Connecting;
                            }
                            if (!gatt.DiscoverServices())
                            {
                                OnSerialConnectError("discoverServices failed");
                            }
                        }
                        break;
                    case ProfileState.Disconnected:
                        Logger.Info(this, "Disconnected from GATT server.");
                        if (service.IsConnected)
                        {
                            OnSerialIOError("gatt status " + status);
                            service.ConnectionState = BluetoothConnectionState.Disconnected;
                        }
                        else
                        {
                            OnSerialConnectError("gatt status " + status);
                            service.ConnectionState = BluetoothConnectionState.Disconnected;
                        }
                        break;
                    default:
                        Logger.Info(this, "unknown connect state", newState.ToString(), status.ToString());
                        break;
                }

            }

            /// <summary>
            /// Success continues setup in ResolveUartService; failure is only logged, and the state
            /// stays as it was.
            /// </summary>
            public override void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
            {
                if (status == GattStatus.Success)
                {
                    Logger.Info(this, "OnServicesDiscovered", "Discovered GATT services.");
                    service.ResolveUartService();
                }
                else
                {
                    Logger.Warn(this, "onServicesDiscovered received: " + status);
                }
            }

            /// <summary>
            /// Read results and notifications both deliver their data through ReadData.
            /// </summary>
            public override void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
            {
                if (status == GattStatus.Success)
                    ReadData(characteristic);
            }

            public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
            {
                ReadData(characteristic);
            }

            void OnSerialConnectError(String err)
            {
                service.Error = err;
                Logger.Warn(this, "OnSerialConnectError", err);
            }
            void OnSerialIOError(String err)
            {
                service.Error = err;
                Logger.Warn(this, "OnSerialIOError", err);
            }

            /// <summary>
            /// Null or empty values are skipped; all other chunks are queued in arrival order for
            /// the scanner.
            /// </summary>
            void ReadData(BluetoothGattCharacteristic characteristic)
            {
                byte[] dataBytes = characteristic.GetValue();
                if ((dataBytes?.Length ?? 0) > 0)
                {
                    if (service.ShowingOutgoing) Logger.Debug(this, Encoding.UTF8.GetString(dataBytes));
                    service.inboundDataQueue.Enqueue(dataBytes);
                }
            }

            /// <summary>
            /// Called from Connect with the application context, which UnregisterReceiver also
            /// uses, so both calls address the same registration.
            /// </summary>
            internal void RegisterReceiver()
            {
                this.service.ApplicationContext.RegisterReceiver(disconnectBroadcastReceiver, new IntentFilter(Application.Context.PackageName + ".Disconnect"));
                this.service.ApplicationContext.RegisterReceiver(pairingBroadcastReceiver, pairingIntentFilter);
            }
            internal void UnregisterReceiver()
            {
                UnregisterReceiver(pairingBroadcastReceiver);
                UnregisterReceiver(disconnectBroadcastReceiver);
            }
            /// <summary>
            /// Android throws when asked to unregister a receiver that is not registered;
            /// swallowing that exception lets Disconnect run repeatedly or before any Connect.
            /// </summary>
            void UnregisterReceiver(BroadcastReceiver receiver)
            {
                try
                {
                    this.service.ApplicationContext.UnregisterReceiver(receiver);
                }
                catch { }
            }
        }

        /// <summary>
        /// Stops the outbound queue, only if a write ever created it, and then the inbound queue,
        /// before the base service is destroyed.
        /// </summary>
        public override void OnDestroy()
        {
            if (outSegmentQueue != null)
                outSegmentQueue.Stop(default(Evteza.Threading.PendingItemAction));
            if (inboundDataQueue != null)
                inboundDataQueue.Stop(default(Evteza.Threading.PendingItemAction));
            base.OnDestroy();
        }

        public override IBinder OnBind(Intent intent)
        {
            Logger.Debug(this, "OnBind() - bound to BleService");
            return new ServiceBinder<BleService>(this);
        }

        /// <summary>
        /// Shows a toast and fails on devices without BLE. On success it creates the BleCallback
        /// that Connect and Disconnect need, so it must run before them.
        /// </summary>
        public override bool Initialize(BluetoothChannel btChannel)
        {
            if (!this.PackageManager.HasSystemFeature(PackageManager.FeatureBluetoothLe))
            {
                PopupToast.MakeText(this, "BLE", "No support for BLE", ToastLength.Short).Show();
                return false;
            }

            if (!base.Initialize(btChannel))
                return false;
            bleCallback = new BleCallback(this);

            return true;
        }

        /// <summary>
        /// base.StartScanner runs on every call, but the LE scan is started only once until
        /// StopScanner clears isDiscovering.
        /// </summary>
        public override void StartScanner(IBluetoothDeviceListAdapter<BluetoothDevice> listAdapter)
        {
            base.StartScanner(listAdapter);
            if (isDiscovering)
                return;
            isDiscovering = true;
            adapter.StartLeScan(this);
        }

        public override void StopScanner()
        {
            if (!isDiscovering)
                return;
            Logger.Debug(this, "Stopping the scan for devices.");
            isDiscovering = false;
            // The list adapter's scan state is updated on the UI thread before the LE scan stops.
            Cyritro.UIThreadRunnable.RunOnUiThread<BluetoothNotify, bool>(listAdapter.UpdateScanState, BluetoothNotify.Scanner, false);
            adapter.StopLeScan(this);
        }

        /// <summary>
        /// Unnamed devices and addresses already in the list are only logged; new named devices are
        /// added to the list on the UI thread.
        /// </summary>
        void BluetoothAdapter.ILeScanCallback.OnLeScan(BluetoothDevice device, int rssi, byte[] scanRecord)
        {
            if (UnknownOrExists(device))
            {
                Logger.Debug(this, "Unknown LE device: ", device.Address);
            }
            else
                Cyritro.UIThreadRunnable.RunOnUiThread<BluetoothDevice>(d => listAdapter.AddDevice(d), device);
        }

        /// <summary>
        /// True when the device has no name or when its address already appears in the adapter's
        /// list; addresses are compared as strings.
        /// </summary>
        public bool UnknownOrExists(BluetoothDevice device)
        {
            return device.Name == null || listAdapter.Devices.Where(d => d.Address == device.Address).Count() > 0;
        }

        #region Query

        /// <summary>
        /// Turns on verbose logging of chunks in both directions; creating OutSegmentQueue resets
        /// it to false.
        /// </summary>
        public bool ShowingOutgoing { get; set; }

        /// <summary>
        /// Called after a successful write to the write characteristic; WriteNotify clears Busy so
        /// the next chunk can go.
        /// </summary>
        private void OnCharacteristicWrite(GattStatus status)
        {
            if (ShowingOutgoing) Logger.Info(this, "OnCharacteristicWrite:", status);
            OutQueue.WriteNotify();
        }
        #endregion

        #region Method
        #region write

        OutSegmentQueue outSegmentQueue;
        /// <summary>
        /// Created and started on the first Write, so a service that never writes has no queue and
        /// no timer.
        /// </summary>
        private OutSegmentQueue OutQueue
        {
            get
            {
                if (outSegmentQueue == null)
                {
                    this.outSegmentQueue = new OutSegmentQueue(this);
                    this.outSegmentQueue.Start();
                }
                return outSegmentQueue;
            }
        }
        /// <summary>
        /// A size of -1 means the whole array.
        /// </summary>
        public override void Write(byte[] packet, int size = -1)
        {
            OutQueue.Write(packet, size);
        }

        /// <summary>
        /// Sends chunks one at a time. Busy is set just before each GATT write and is cleared
        /// either by WriteNotify or by RunTask once Period has passed without a completion.
        /// </summary>
        class OutSegmentQueue : ThreadedQueue<byte[]>
        {
            /// <summary>
            /// Serves both as the schedule service's period and as the busy timeout, in
            /// milliseconds, that RunTask checks.
            /// </summary>
            const int Period = 200;
            readonly BleService bleService;
            ScheduleTaskService timeSchedule;
            long busyStartTime = DateTimeHelper.GetTimeMillis(DateTime.Now);

            public OutSegmentQueue(BleService bleService)
            {
                this.bleService = bleService;
                Init();
            }

            void Init()
            {
                this.bleService.ShowingOutgoing = false;
                this.timeSchedule = new ScheduleTaskService(Period);
                this.timeSchedule.AddTask("ble.out.task", 1, RunTask, true);
                // A background thread does not keep the process alive.
                this.workerThread.IsBackground = true;
            }

            /// <summary>
            /// Peeks instead of dequeuing, so a chunk leaves the queue only after its write has
            /// started; a busy link or a failed write leaves it at the head for the next pass. A
            /// null head is discarded.
            /// </summary>
            protected override void WorkItem()
            {
                var packet = this.Peek();
                if (packet != null)
                {
                    if (Busy) return;
                    if (WritePacket(packet))
                        Dequeue();
                }
                else
                {                    
                    if (Count > 0) Dequeue();
                }
            }

            /// <summary>
            /// Runs only while chunks are queued, and forces Busy off when the last write has not
            /// completed within Period. Example: Busy set at 1000 ms and a tick at 1250 ms give 250
            /// ≥ 200, so Busy is cleared and the head chunk is retried.
            /// </summary>
            private void RunTask(ScheduleTask task)
            {
                timeSchedule.Enabled = Count > 0;
                if (timeSchedule.Enabled)
                {
                    long duration = DateTimeHelper.GetTimeMillis(DateTime.Now) - busyStartTime;
                    if (duration >= Period)
                    {
                        if (bleService.ShowingOutgoing) Logger.Debug(this, "Retry outq item !!! ", Busy, Count);
                        Busy = false;
                    }
                }
            }

            /// <summary>
            /// Setting busy stamps the start time and enables the timeout timer; clearing it calls
            /// Signal.
            /// </summary>
            protected override void UpdateBusyState(bool busy)
            {
                if (busy)
                {                    
                    busyStartTime = DateTimeHelper.GetTimeMillis(DateTime.Now);
                    timeSchedule.Enabled = true;
                }
                else
                    Signal();
            }

            /// <summary>
            /// Rechecks Busy and passes a callback that sets it, so Busy is raised only after the
            /// characteristic has accepted the value.
            /// </summary>
            private bool WritePacket(byte[] packet)
            {
                bool pending = false;
                try
                {
                    if (bleService.ShowingOutgoing) Logger.Debug(this, "Enter outq item action !!! ", Busy, Count);

                    if (!Busy)
                        pending = bleService.WritePacket(packet, () => Busy = true);
                }
                catch { }
                return pending;
            }

            /// <summary>
            /// Packets longer than MaxOutPacketSize are split into ordered chunks, and those chunks
            /// are always queued. A smaller packet is written directly when nothing is queued and
            /// the link is idle; otherwise it waits behind earlier data. A null packet throws.
            /// </summary>
            public void Write(byte[] packet, int size = -1)
            {
                if (packet == null)
                    throw new NullReferenceException("write in BLE serial");
                if (size == -1)
                    size = packet.Length;

                try
                {
                    if (size > bleService.MaxOutPacketSize)
                    {
                        int remainder = 0;
                        // Example with 45 bytes and a limit of 20: offsets 0, 20 and 40 give
                        // chunks of 20, 20 and 5 bytes, after which remainder reaches 45 and the
                        // loop ends.
                        while (remainder < size)
                        {
                            int remain = Math.Min(bleService.MaxOutPacketSize, size - remainder);
                            // remain can be 0 only when MaxOutPacketSize is 0 or less; the break
                            // then stops an endless loop.
                            if (remain == 0)
                            {
                                break;
                            }
                            var p = new byte[remain];
                            System.Buffer.BlockCopy(packet, remainder, p, 0, remain);
                            remainder += remain;
                            Enqueue(p);
                        }
                    }
                    else
                    {
                        if (this.Count == 0 && Busy == false)
                        {
                            if (this.WritePacket(packet))
                                return;
                        }
                        Enqueue(packet);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(this, ex);
                }
                // When the link is idle, Signal is called so queued chunks get sent; when it is
                // busy, the timer is enabled so a stuck write is released after Period.
                if (!Busy)
                    Signal();
                else
                    timeSchedule.Enabled = true;
            }

            public override void Stop()
            {
                base.Stop(default(Evteza.Threading.PendingItemAction));
                timeSchedule.Stop();
            }

            /// <summary>
            /// Resets the timeout start before clearing Busy, so RunTask measures from this
            /// completion.
            /// </summary>
            internal void WriteNotify()
            {
                busyStartTime = DateTimeHelper.GetTimeMillis(DateTime.Now);
                Busy = false;
            }
        }

        #endregion
        #endregion

        #region Bluetooth Reconnection
        /// <summary>
        /// Number of seconds without an accepted message before a reconnect is requested; the 3
        /// below is the retryTime passed to OnReconnect.
        /// </summary>
        private const int IntervalForStoppedIncomingMessage = 60;   // secs
        private const int ReconnectTimeForStoppedIncomingMessage = 3;


        Action<Evteza.Text.NmeaDataMessage> orignalAction;
        /// <summary>
        /// UTC seconds of the last accepted message or of the last connection, whichever came
        /// later.
        /// </summary>
        long lastReceivedIncomingTime;
        /// <summary>
        /// Non-null while the silence monitor is scheduled; Disconnect and the monitor itself set
        /// it back to null.
        /// </summary>
        ScheduleTask bleIncomingMonitor;
        /// <summary>
        /// Resets the activity time so silence counts from this connection, then schedules the
        /// monitor once; its period argument evaluates to 20. Each run checks whether 60 seconds
        /// have passed while connected; if so, it requests a reconnect, then stops and clears
        /// itself so the next OnConnected schedules a new one. Example: a last message at 1000 s
        /// and a check at 1061 s give 61 ≥ 60, so it fires.
        /// </summary>
        public override void OnConnected(int btChannel, BluetoothDevice device)
        {
            base.OnConnected(btChannel, device);
            lastReceivedIncomingTime = DateTimeHelper.GetTimeSecs(DateTime.UtcNow);
            if (bleIncomingMonitor == null)
            {
                Logger.Debug(this, "Create BLE incoming message monitor");
                bleIncomingMonitor = ServiceContainer.GetService<IScheduleTaskService>().AddTask("ble.incoming.detection", Math.Max(1, 20), (t) =>
                 {
                     if (DateTimeHelper.GetTimeSecs(DateTime.UtcNow) - lastReceivedIncomingTime >= IntervalForStoppedIncomingMessage && IsConnected)
                     {
                         Logger.Debug(this, "Detected stopping receiving incoming ");
                         this.OnReconnect(ReconnectTimeForStoppedIncomingMessage);
                         t.Stop();
                         bleIncomingMonitor = null;
                     }
                 }, true);
            }

        }


        #endregion
        /// <summary>
        /// Reading this property downgrades a Connected state with no GATT handle to Disconnected,
        /// so the state cannot report a link that Disconnect has closed.
        /// </summary>
        public override bool IsConnected { get { if (gatt == null && ConnectionState == BluetoothConnectionState.Connected) { this.ConnectionState = BluetoothConnectionState.Disconnected; }; return this.ConnectionState == BluetoothConnectionState.Connected && gatt != null; } }
        /// <summary>
        /// True from Connect until Disconnect clears the handle, including while the link is fully
        /// connected.
        /// </summary>
        public override bool IsGoingToConnect { get { return gatt != null; } }

        /// <summary>
        /// Records the message, logs it and moves the service to the Error state.
        /// </summary>
        void SetError(string err)
        {
            this.Error = err;
            Logger.Warn(this, err);
            this.ConnectionState = BluetoothConnectionState.Error;
        }

        public void Test(int cmd, NmeaDataMessage nmea)
        {

        }

        public override string ToString()
        {
            if (Device != null)
                return Device.DeviceName;
            return "BLE";
        }
    }

}
