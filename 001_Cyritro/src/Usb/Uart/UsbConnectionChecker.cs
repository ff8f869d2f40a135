/*
 * Warns the user when the USB link is not up some time after power-on. The constructor resets the
 * shared usb.connect state to false and hooks power.on. Each power-on on channel 50 starts a
 * background check that waits ten seconds and then either shows a warning dialog on the UI thread
 * or closes one already open. notifyWindow holds the open dialog and is cleared by its close
 * callback, so only one warning is open at a time.
 */
using System;
using Android.App;
using Android.Graphics;
using Cyritro.MNav;
using Cyritro.Theme;
using Cyritro.Views;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Diagnostics;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Cyritro.Usb.Uart
{
    public class UsbConnectionChecker
    {
        private const int UsbChannel = 50;
        private readonly IDeviceChannelManager deviceChannelManager;
        private CommonDialog notifyWindow;
        private BoolState usbConnectionState;

        public UsbConnectionChecker(IDeviceChannelManager deviceChannelManager)
        {
            this.deviceChannelManager = deviceChannelManager;

            usbConnectionState = StateService.This.Find<BoolState>("usb.connect");
            usbConnectionState.SetValue(false, false);

            var powerState = StateService.This.Find<BoolState>("power.on");
            powerState.StateChanged += (s) => 
            {
                if (s)
                    PowerOn();
            };
        }

        public void PowerOn()
        {
            // Only the USB channel (50) is monitored; with any other selected channel a power-on
            // does nothing.
            if (deviceChannelManager.SelectedChannel.Channel != UsbChannel)
                return;

            //After IGN on USB monitor works
            Task.Factory.StartNew(() =>
            {
                Logger.Debug(this, "Start USB connection monitor!!!");
                // usb.connect is read once, ten seconds after power-on, with no further retries in
                // this task.
                System.Threading.Thread.Sleep(10000);

                if (!usbConnectionState.Value)
                {
                    Logger.Debug(this, "Start USB connection monitor2 !!!");

                    UIThreadRunnable.RunOnUiThread(() =>
                    {
                        // The warning also requires SM56Message.This.ShowUsbCheckConnection, which
                        // is read on the UI thread just before showing.
                        if (SM56Message.This.ShowUsbCheckConnection)
                            ShowUsbConnectionWarning();
                    });
                        
                }
                else
                {
                    Logger.Debug(this, "Start USB connection monitor3 !!!");

                    // notifyWindow is checked on the background thread, but the dialog itself is
                    // closed on the UI thread.
                    if (notifyWindow != null)
                        UIThreadRunnable.RunOnUiThread(() =>
                        {
                            notifyWindow.CloseDialog("");
                        });
                }
            });
        }

        private void ShowUsbConnectionWarning()
        {
            // The channel is checked again at display time, after the ten-second wait.
            if (deviceChannelManager.SelectedChannel.Channel != UsbChannel)
                return;
            
            if (notifyWindow != null)
                return;

            Android.Content.Context context = Application.Context;

            string scrReason = context.GetString(Resource.String.nav_comfirm);
            var lines = new List<string>();
            lines.Add(scrReason);

            string title = context.GetString(Resource.String.usb_check_connection);
            Color titleColor = ThemeUtils.This.ColorTable.NegativeRed;

            string message = context.GetString(Resource.String.usb_check_connection_message);
            notifyWindow = new CommonDialog(title, lines).AddContent(message, 0.7f).SetTitleBarBackground(titleColor);
            notifyWindow.ShowDialog((result) =>
            {
                // Clearing the field when the dialog closes lets a later power-on show a new
                // warning.
                notifyWindow = null;
            });
        }
    }
}
