/*
 * Sets up Bluetooth support. The constructor registers the device-list view and popup handlers.
 * Start registers a receiver for adapter state changes and starts the BLE and classic contexts,
 * and Stop undoes both.
 */
using Cyritro.Bluetooth.Ble;
using Cyritro.Bluetooth.Classic;
using Cyritro.Presentation;
using Cyritro.Views;
using Android.App;
using Cyritro;
using Evteza;
using Android.Content;
using Android.Bluetooth;
using Evteza.IO;
using Cyritro.Misc;
using Cyritro.UI.Extensions;

namespace Cyritro.Bluetooth
{
    /// <summary>
    /// Dorleren platforms skip all Bluetooth setup, except the 7 series, which gets it. Start and
    /// Stop check the same flag, so on Dorleren the contexts are never used.
    /// </summary>
    [AutoLoader(true)]
    public class BluetoothPlugin : CyritroPlugin
    {
        public readonly ViewManager viewManager;
        private bool isDorleren;

        readonly BleContext bleContext;
        readonly BluetoothContext btContext;
        readonly global::Android.App.Application application;
        BroadcastReceiver stateChangeReceiver;
        public BluetoothPlugin():base("Bluetooth")
        {
            application = ServiceContainer.GetService<global::Android.App.Application>();
            DeviceInfo info = ServiceContainer.GetService<DeviceInfo>();
            isDorleren = info.Platform == PlatformKind.Dorleren;
            if (info.IsDorleren7Series())
                isDorleren = false;
            // The early return leaves bleContext, btContext and viewManager unset.
            if (isDorleren)
                return;
            bleContext = new BleContext();
            btContext = new BluetoothContext();
            viewManager = ServiceContainer.GetService<ViewManager>();
            // View id 999 is created on demand as a BluetoothSettingView; the
            // "Bluetooth.Device.List" popup shows it and ignores its channel argument.
            viewManager.Add(999, (i) =>
                {
                    return new BluetoothSettingView();
                });
            IPopupService popupService = ServiceContainer.GetService<IPopupService>();
            popupService.Add<int>("Bluetooth.Device.List", ShowDeviceListView);
            // State popups raised by BluetoothBaseService become an app broadcast under the same
            // key.
            popupService.Add<BluetoothConnectionState>(BluetoothConstants.BtStateChanged, ConnectionStateChanged);

        }

        private void ConnectionStateChanged(BluetoothConnectionState s)
        {
            this.application.SendBroadcast(BluetoothConstants.BtStateChanged);
        }

        private void ShowDeviceListView(int channel)
        {
            viewManager.ShowView(999);
        }
        public override void Start()
        {
            if (isDorleren)
                return;
            IntentFilter stateFilter = new IntentFilter(BluetoothAdapter.ActionStateChanged);
            stateChangeReceiver = new BluetoothStateChangeReceiver();
            // Stop unregisters this receiver, so Stop is only valid after Start.
            application.RegisterReceiver(stateChangeReceiver, stateFilter);

            bleContext.Start();
            btContext.Start();
        }
        public override void Stop()
        {
            if (isDorleren)
                return;
            application.UnregisterReceiver(stateChangeReceiver);
            bleContext.Stop();
            btContext.Stop();
        }    
    }
}
