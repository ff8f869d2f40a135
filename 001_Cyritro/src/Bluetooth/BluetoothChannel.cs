/*
 * Device channel for one Bluetooth link. It keeps the chosen device's address and name in the
 * config sector named after the channel and hands connection work to its IBluetoothDeviceService.
 * Assigning Service links the service back through Device, so the service's connection callbacks
 * update this channel. InitDeviceChannel registers the channel and, when it matches the configured
 * "devid", schedules AutoConnect. AutoConnect either asks the service to reconnect, connects
 * directly, starts a BluetoothDeviceListener to wait for the device, or shows a pairing hint
 * dialog.
 */
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.IO;
using System;
using System.Collections.Generic;
using Cyritro.Views;
using Java.Util;
using Android.Bluetooth;
using Android.Graphics;
using Cyritro.Theme;
using Android.Content;
using Android.App;
using Cyritro;
using Evteza.Client.Hub;
using Evteza.Text.Smdp;

namespace Cyritro.Bluetooth
{
    public class BluetoothChannel: SmdpBinaryDeviceChannel, IBluetoothDevice
	{
        public const int BluetoothId = UsbInstanceEnum.Services_Bluetooth;

        private IBluetoothDeviceService service;
        readonly IniSector sector;
        private string deviceAddress;
        private string deviceName;
        protected readonly string channelName;
        public IBluetoothDeviceService Service
        {
            get
            {
                return service;
            }
            // Also sets service.Device to this channel, so the service's state logging and
            // OnConnected read and write this channel's name and address.
            protected set
            {
                service = value;
                service.Device = this;
            }
        }
            
        public string DeviceAddress
        {
            get
            {
                return deviceAddress;
            }
            set
            {
                // Writes the "address" key only when the value actually changes.
                if (value.Equals(deviceAddress))
                    return;
                deviceAddress = value;
                sector.SetValue("address", deviceAddress);
            }
        }

        public string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                // Empty names are ignored, so the last stored name stays; a new name is written to
                // the "name" key.
                if (string.IsNullOrEmpty (value) ||value.Equals (deviceName))
                    return;
                deviceName = value;
                sector.SetValue ("name", deviceName);
            }
        }

        /// <summary>
        /// Loads the last stored address and name from the config sector named channelName; nothing
        /// is written back here.
        /// </summary>
        public BluetoothChannel (int channel, string channelName): base (channel)
        {
            this.channelName = channelName;
            sector = RuntimeEnvironment.This.Config[channelName];
            deviceAddress = sector.GetValue ("address");
            deviceName = sector.GetValue ("name");
        }

        public bool Connected
        {
            get
            {
                return Service.IsConnected;
            }
        }

        public override bool IsAlive
        {
            get
            {
                return Connected;
            }
        }

        public override string Name
        {
            get
            {
                // Empty unless a name is stored and the link is alive.
                if(string.IsNullOrEmpty(DeviceName) || !IsAlive)
                    return string.Empty;
                return DeviceName;
            }
        }

        public bool HasSelectedDevice
        {
            get 
            {
                // 17 is the length of a colon-separated address such as "AA:BB:CC:DD:EE:FF"; any
                // other length counts as no selection.
                return !string.IsNullOrEmpty(DeviceAddress) && DeviceAddress.Length == 17;
            }
        }

        /// <summary>
        /// Only one listener is tracked here; StopBluetoothDeviceListener stops it and clears the
        /// field.
        /// </summary>
        static BluetoothDeviceListener btDeviceListener = null;  

        public static void StopBluetoothDeviceListener()
        {
            if (null != btDeviceListener)
            {
                btDeviceListener.StopTask();
                btDeviceListener = null;
            }
        }

        public void AutoConnect(AutoConnectionKind kind)
        {
            // Does nothing unless the selected device channel is a Bluetooth one.
            if (!BluetoothSelector.This.IsBluetoothDeviceChannel)
                return;
            BluetoothDevice selectedDevice = null;
            // Lookup failures are ignored, which leaves selectedDevice null so the code falls
            // through to the pairing hint.
            try
            {
                selectedDevice = BluetoothAdapter.DefaultAdapter.GetRemoteDevice (DeviceAddress);
                Logger.Debug (this, string.Format ("Selected device {0},{1}", selectedDevice.Name, selectedDevice.Address));
            }
            catch {
            }
            if(HasSelectedDevice)
            {
                if (null != selectedDevice)
                {
                    // After Bluetooth is switched on, the service is asked to reconnect with retry
                    // time 2 instead of connecting at once; OnReconnect ignores this unless the
                    // service belongs to the current channel.
                    if (AutoConnectionKind.BluetoothTurnOn == kind) //retry to connect
                    {
                        this.Service.OnReconnect(2);
                    }
                    else
                    {
                        // For start-up and reconnects, a matching stored name connects straight
                        // away, and a changed name starts a listener that scans and waits for the
                        // device.
                        BluetoothDevice device = BluetoothSelector.This.GetDevice(DeviceAddress);
                        // A null DeviceName only matches a device with no name.
                        if (string.Equals(DeviceName, device.Name))
                        {
                            Service.Connect (DeviceAddress); // connect if name is not changed
                        }
                        else
                        {
                            btDeviceListener = new BluetoothDeviceListener(this);
                        }
                    }
                    return;
                }
            }
            // Reached when no valid address is stored or the device lookup failed; the dialog is
            // built on the UI thread.
            UIThreadRunnable.RunOnUiThread (() => ShowPairingDeviceTips(DeviceName));
        }

        public override bool Send (byte[] packet)
        {
            // When not connected, it returns false without writing; otherwise the whole packet
            // goes to Write with its default size.
            if (this.Connected)
                this.Service.Write (packet);
            return this.Connected;
        }   

        public virtual void Stop ()
        {
            if (null != this.Service)
                this.Service.Disconnect ();
        }   

        /// <summary>
        /// Non-null while the pairing hint is showing; ShowPairingDeviceTips returns early then, so
        /// only one hint is open at a time.
        /// </summary>
        CommonDialog notifyWindow;
        protected void InitDeviceChannel ()
        {
            // Registers this channel with the manager under its id; only the channel matching the
            // stored "devid" (default 0) is selected and auto-connected.
            IDeviceChannelManager manager = ServiceContainer.GetService <IDeviceChannelManager> ();
            manager[Channel] = this;
            int deviceType = RuntimeEnvironment.This.Config.GetInt ("devid", 0);
            if (Channel == deviceType) {
                manager.SelectChannel (Channel);
                int interval = 0;
                // EnableBluetooth returns true when the adapter was off and had to be enabled. In
                // that case the first AutoConnect waits 4000 ms; otherwise it is posted with no
                // delay.
                if (BluetoothSelector.This.EnableBluetooth())
                    interval = 4000;
                UIThreadRunnable.PostDelayed (() => AutoConnect(AutoConnectionKind.StartApp), interval);
            }
        }
        private void ShowPairingDeviceTips (string deviceName)
        {
            if (null != notifyWindow)
                return;
            Context context = Application.Context;
            string buttonApply = context.GetString(Resource.String.Apply);
            var buttons = new List<string> (){ buttonApply };
            string title = context.GetString (Resource.String.Com_Bluetooth_Keywords);
            if (!string.IsNullOrEmpty (deviceName))
                title = title +" – "+ deviceName;
            // The title carries the device name when one is stored; the dialog callback clears
            // notifyWindow so a later call can show the hint again.
            Color titleBackground= ThemeUtils.This.ColorTable.NegativeRed;
            string content = context.GetString (Resource.String.Com_Bluetooth_GoSetting);
            notifyWindow = new CommonDialog (title, buttons).AddContent (content, 0.7f).SetTitleBarBackground (titleBackground);
            notifyWindow.ShowDialog ((DialogResult r) =>
                {
                    notifyWindow = null;
                });
        }
    }
}
