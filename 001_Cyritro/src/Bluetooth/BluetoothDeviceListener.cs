/*
 * Waits for a stored device to become reachable by scanning with the service registered as
 * "Bluetooth" and repeatedly trying to connect the channel. The scanner reports devices through
 * AddDevice. A UITimer also retries on its own, restarts the scan every sixth callback, and stops
 * everything once the channel is alive or the tick count passes 6000. Test gates each attempt: the
 * device must match the channel's stored address and name, and no attempt may have been made in
 * the last 10 seconds. StopTask ends the scan and frees the timer.
 */
using System.Collections.Generic;
using Android.Bluetooth;
using Evteza;
using Evteza.Diagnostics;
using Android.OS;
using Cyritro.Views;

namespace Cyritro.Bluetooth
{
    public class BluetoothDeviceListener: IBluetoothDeviceListAdapter<BluetoothDevice>
    {
        private readonly BluetoothChannel channel;
        private IBluetoothDeviceService scannerBluetoothService;
        /// <summary>
        /// Time of the last connect attempt from DateTimeHelper.GetTimeSecs; it is 0 until the
        /// first attempt.
        /// </summary>
        private long retryConnectInsecs;
        private UITimer warningTimer;

        public List<BluetoothDevice> Devices { get; set; }
        private int tick = 0;
        public BluetoothDeviceListener(BluetoothChannel channel)
        {
            scannerBluetoothService = ServiceContainer.GetService<IBluetoothDeviceService>("Bluetooth");
            this.channel = channel;
            scannerBluetoothService.StartScanner(this);
            Logger.Info(this, "Start to discover the device: " + channel.DeviceName);
            retryConnectInsecs = 0;
            warningTimer = new UITimer(10, () => { 
                // tick grows by 10 per callback, so the scan restarts at 60, 120 and so on. The
                // first value past 6000 is 6010, on the 601st callback, which stops the task.
                tick += 10;
                if (tick % 60 == 0){
                    RestartScanner();
                }
                if (!channel.IsAlive)
                {
                    TryConnect(BluetoothSelector.This.GetDevice(channel.DeviceAddress));
                }
                else
                {
                    StopTask();
                    return;
                }
                if (tick > 6000)
                {
                    StopTask();
                }
            });
            this.warningTimer.Start = true;
        }

        public bool Test(BluetoothDevice device)
        {
            if (!channel.DeviceAddress.Equals(device.Address))
                return false;
            if (!channel.DeviceName.Equals(device.Name))
                return false;
            // Attempts less than 10 apart are refused, so the timer and the scan results don't
            // queue duplicate connects.
            if (System.Math.Abs(retryConnectInsecs - DateTimeHelper.GetTimeSecs(System.DateTime.Now)) < 10)
                return false;
            return true;
        }

        public void AddDevice(BluetoothDevice device)
        {
            if (Test(device))
                if (!channel.IsAlive)
                    TryConnect(device);
        }

        public void UpdateScanState(BluetoothNotify notify, bool state)
        {
        }

        public void StopTask()
        {
            scannerBluetoothService.StopScanner();
            if (null != this.warningTimer)
            {
                this.warningTimer.Start = false;
                this.warningTimer.Dispose();
                this.warningTimer = null;
            }
        }

        private void TryConnect(BluetoothDevice d)
        {
            if (Test(d))
            {
                Logger.Info(this, "Start to connect the device: " + channel.DeviceName);
                retryConnectInsecs = DateTimeHelper.GetTimeSecs(System.DateTime.Now);
                // The time stamp is taken now, but the connect itself runs on the UI thread 2000
                // ms later.
                UIThreadRunnable.PostDelayed(() => channel.Service.Connect(d.Address), 2000);
            }
        }

        private void RestartScanner()
        {
            scannerBluetoothService.StopScanner();
            // The scan restarts only if the timer still exists after 1000 ms, so a StopTask in
            // between keeps the scanner stopped.
            UIThreadRunnable.PostDelayed(() => { if (null != this.warningTimer) scannerBluetoothService.StartScanner(this); }, 1000);
        }
    }
}
