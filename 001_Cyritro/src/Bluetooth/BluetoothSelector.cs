/*
 * Process-wide singleton that chooses the current Bluetooth device channel, between ids 20 and 60
 * of the channel manager, from the "ble" config flag. It watches the "bt.state" shared state
 * written by BluetoothStateChangeReceiver, and when Bluetooth turns on, the current channel
 * auto-connects. Services call OnConnected and SwitchDeviceChannel once a link is up, which
 * selects the channel and rewrites "devid" and "ble" together. OnSelectionChanged records
 * SelectedDevice so that a later connection to that device is reported over SMDP.
 */
using System;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cyritro.Views;
using Evteza;
using Evteza.Text;
using Evteza.Client;
using Evteza.Client.Hub;
using RuntimeEnvironment = Cyritro.RuntimeEnvironment;
using Evteza.Diagnostics;
using Cyritro.Cyradex;
using Java.Util;
using Evteza.Text.Smdp;
using Cyritro.UI.Extensions;

namespace Cyritro.Bluetooth
{
    public class BluetoothSelector
    {
        public static readonly BluetoothSelector This;

        readonly IDeviceChannelManager deviceManager;
       
        static BluetoothSelector()
        {
            // Created once in the static constructor, so the channel manager and "bt.state" must
            // be registered before This is first used.
            This = new BluetoothSelector();
        }

        private BluetoothSelector()
        {
            deviceManager = ServiceContainer.GetService<IDeviceChannelManager>();
            StateService.This.Find<IntState>("bt.state").StateChanged += (s) =>
            {
                State state = (State)s;
                // Only the On state triggers a reconnect; the BluetoothTurnOn kind makes the
                // channel ask its service for one.
                if(state == State.On)
                {
                    var channel = Channel;
                    if(channel != null)
                    {
                        channel.AutoConnect(AutoConnectionKind.BluetoothTurnOn);
                    }
                }

            };
        }
            

        public bool IsBleDevice
        {
            // Defaults to true when "ble" is unset; the setter keeps "devid" in step, 60 for true
            // and 20 for false.
            get{ return RuntimeEnvironment.This.Config.GetBool("ble", true); }
            set 
            {
                RuntimeEnvironment.This.Config.SetBool("ble", value);
                RuntimeEnvironment.This.Config.SetValue("devid", value ? 60 : 20);
            }
        }

        public BluetoothChannel Channel //get the correct ble device
        {
            get 
            {
                return GetBtChannel(false);
            }
        }

        private BluetoothChannel GetBtChannel(bool excluded)
        {
            BluetoothChannel device = deviceManager[20] as BluetoothChannel;
            try
            {
                // XOR picks the other channel when excluded is true. With ble true, Channel gives
                // 60 and GetBtChannel(true) gives 20; with ble false it is the reverse. Exceptions
                // from the manager are swallowed, which leaves the channel-20 result.
                if (IsBleDevice ^ excluded)
                {
                    device = deviceManager[60] as BluetoothChannel;
                }
            }
            catch{}
            return device;
        }

        internal void SelectBluetoothChannel()
        {
            if (IsBleDevice)
                deviceManager.SelectChannel(60);
            else
                deviceManager.SelectChannel(20);
        }

        public bool IsBluetoothDeviceChannel
        {
            get 
            {
                return deviceManager.IsBluetoothChannel();
            }
        }

        public BluetoothDevice PairedDevice
        {
            get
            {
                var btChannel = Channel;
                // Null when the current channel has no 17-character stored address.
                if (btChannel.HasSelectedDevice)
                    return BluetoothAdapter.DefaultAdapter.GetRemoteDevice(btChannel.DeviceAddress);
                return null;
            }
        }

        public BluetoothDevice ExcludedDevice
        {
            get
            {
                // Same as PairedDevice, but for the channel that is not current.
                var btChannel = GetBtChannel(true);
                if (btChannel.HasSelectedDevice)
                    return BluetoothAdapter.DefaultAdapter.GetRemoteDevice(btChannel.DeviceAddress);
                return null;
            }
        }

        public string DeviceName
        {
            get{ return Channel.DeviceName; }
        }

        public string BluetoothTitle
        {
            get
            {
                string title = Android.App.Application.Context.GetString(Resource.String.Com_Bluetooth_Keywords);
                try
                {
                    // Name is empty unless the channel is alive, so the suffix appears only while
                    // connected; errors leave the plain title.
                    string name = Channel.Name;
                    if (!string.IsNullOrEmpty(name))
                        title += string.Format(" ({0})", name);
                }
                catch 
                {}
                return title;
            }
        }
            
        public BluetoothDevice SelectedDevice{get; internal set;}

        public bool EnableBluetooth()
        {
            BluetoothAdapter blueadpt = BluetoothAdapter.DefaultAdapter;

            // Returns true when the adapter was off and Enable was requested, and false when it
            // was already on; the result of Enable is not returned.
            bool bon = blueadpt.IsEnabled;
            bool bOff = !bon;
            if (bOff)
            {
                bon = blueadpt.Enable();
            }
            return bOff;
        }


        public BluetoothDevice GetDevice(string address)
        {
            BluetoothAdapter blueadpt = BluetoothAdapter.DefaultAdapter;
            return blueadpt.GetRemoteDevice(address);
        }

        public void SwitchDeviceChannel(int cid)
        {
            // devid first gets cid, and then the IsBleDevice setter overwrites it. cid 60 stores
            // 60 with ble true, cid 20 stores 20, and any other id ends as 20 with ble false.
            deviceManager.SelectChannel(cid);
            RuntimeEnvironment.This.Config.SetValue("devid", cid);
            IsBleDevice = (cid == 60);
        }

        internal string GetDeviceName(BluetoothDevice device)
        {
            // Falls back to the current channel's stored name when the device reports none.
            if (string.IsNullOrEmpty(device.Name))
                return DeviceName;
            return device.Name;
        }

        internal void UpdateDevice(BluetoothDevice device)
        {
            // Ignored for the current device or one without a name; otherwise ble is set from the
            // device type, which reads as Unknown below API level 18.
            if (device.Address.Equals(Channel.DeviceAddress))
                return;
            if (string.IsNullOrEmpty(device.Name))
                return;
            BluetoothDeviceType type = Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2 ? device.Type : BluetoothDeviceType.Unknown;
            IsBleDevice = (type == BluetoothDeviceType.Le);
        }

        internal void OnConnected(BluetoothDevice device)
        {
            // Only a connection to the device last passed to OnSelectionChanged is reported, and
            // the selection is cleared so that it is reported once.
            if (null != this.SelectedDevice)
                if (this.SelectedDevice.Address.Equals(device.Address))
                {
                    this.SelectedDevice = null;
                    global::Evteza.Text.Smdp.SmdpBroker.SetState(SmdpBroker.To("V,BT", 1, 0, "Q"), SmdpState.Connected).Send();
                }
        }

        internal void OnSelectionChanged(BluetoothDevice oldDevice, BluetoothDevice newDevice)
        {
            // oldDevice is not used; the new selection replaces any previous one.
            this.SelectedDevice = newDevice;
        }
    }
}
