/*
 * Drives a Bluetooth module's command mode through BaseDeviceTerminal.This to read and change its
 * baud rate. ProcBluetoothCommand maps each RnbtCommand to terminal actions: entering command mode
 * switches data routing to the service with true, and leaving or rebooting switches it back with
 * false. TestDialog shows a list of rates with the rate last read from the module preselected.
 * Confirming sends the chosen rate and then reboots, while cancelling sends the end command. The
 * read rate arrives asynchronously through the terminal's KeyValueAction, so it must come in
 * before TestDialog for the preselection to match.
 */
using System;
using Android.Bluetooth;
using Android.OS;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Cyritro.Cyradex;
using Android.Views;
using Cyritro.UI.Extensions;

namespace Cyritro.Bluetooth
{
    public class BluetoothConfigurationDialog
    {
        /// <summary>
        /// Rate labels from the last list dialog; rv indexes into this list with the selected row.
        /// </summary>
        private List<string> list;
        private int selectedIndex;
        /// <summary>
        /// Last rate reported under the "Baudrt" key; it stays empty until a query without an
        /// argument has been answered.
        /// </summary>
        private string defaultBaudrate = "";
        private IBluetoothBaseDeviceService service;

        public BluetoothConfigurationDialog(IBluetoothBaseDeviceService service)
        {
            this.service = service;
        }

        internal void ProcBluetoothCommand(RnbtCommand cmd, string arg = "")
        {
            switch (cmd)
            {
                // Data routing is switched with true before the terminal enters command mode.
                case RnbtCommand.CommandMode:
                    BluetoothConfiguration.SwitchAcceptor(BaseDeviceTerminal.This, service, true);
                    BluetoothConfiguration.SwitchToCmdMode(BaseDeviceTerminal.This);
                    Logger.Debug(this, "Switch to Bluetooth command mode");
                    break;

                case RnbtCommand.BaseSettingOrChangeBaudrate:
                    // With an argument, this only sets that rate; without one, it queries the
                    // module instead.
                    if (!string.IsNullOrEmpty(arg))
                    {
                        string baudrate = arg;
                        Logger.Debug(this, "Set baud rate: "+baudrate);
                        BluetoothConfiguration.SetBaudrate(BaseDeviceTerminal.This, baudrate);
                        break;
                    }
                    // Installs a handler that keeps the value of "Baudrt" and ignores all other
                    // keys, then sends "d"; the handler replaces any earlier KeyValueAction.
                    BaseDeviceTerminal.This.KeyValueAction = (k, v) =>
                        {
                            switch (k)
                            {
                                case "Baudrt":
                                    defaultBaudrate = v;
                                    break;
                                default:
                                    break;
                            }
                        };
                    BaseDeviceTerminal.This.SendCommand("d", true);
                    break;

                case RnbtCommand.EndCommand:
                    // Sends "---" first, then switches data routing back with false.
                    BaseDeviceTerminal.This.SendCommand("---", true);
                    BluetoothConfiguration.SwitchAcceptor(BaseDeviceTerminal.This, service, false);
                    break;

                case RnbtCommand.Reboot:
                    // Routing is switched back before the reboot is issued.
                    BluetoothConfiguration.SwitchAcceptor(BaseDeviceTerminal.This, service, false);
                    BluetoothConfiguration.Reboot(BaseDeviceTerminal.This);
                    Logger.Debug(this, "Reboot bluetooth device !!!");
                    break;
                
                case RnbtCommand.TestDialog:
                    UIThreadRunnable.RunOnUiThread(() =>
                        {
                            // Waits 100 ms on the UI thread before building the dialog; the index
                            // is -1 when the last read rate is not one of the labels.
                            System.Threading.Thread.Sleep(100);
                            CommonDialog dlg = ShowListDialog();
                            int index = 0;
                            if (null != list)
                                index = list.IndexOf(this.defaultBaudrate);
                            dlg.SetSelection(index);
                        });
                    break;
                default:
                    break;
            }
        }

        private CommonDialog ShowListDialog()
        {
            Context ctx = global::Android.App.Application.Context;
            var buttons = new List<string>();
            buttons.Add(ctx.GetString(Resource.String.Cancel));
            // The confirm button text is the literal "confirm", which rv compares against
            // ButtonResult.
            buttons.Add("confirm");

            // Only the first two characters of the chosen label are sent: "9600" sends "96" and
            // "115k" sends "11".
            list = new List<string>(new string[]{"9600", "19.2", "28.8", "38.4", "57.6", "115k"});
            CommonDialog dlg = new CommonDialog("Change Bluetooth Baudrate", buttons).AddListView(list);
            dlg.ShowDialog(rv);
            return dlg;
        }

        private void rv(DialogResult r)
        {
            // Confirming sets the rate, waits 100 ms and then reboots; any other button ends
            // command mode without changes.
            if ("confirm".Equals(r.ButtonResult))
            {
                selectedIndex = r.SelectedIndex;
                string value = list[selectedIndex];
                ProcBluetoothCommand(RnbtCommand.BaseSettingOrChangeBaudrate, value.Substring(0, 2));
                System.Threading.Thread.Sleep(100);
                ProcBluetoothCommand(RnbtCommand.Reboot);
            }
            else
                ProcBluetoothCommand(RnbtCommand.EndCommand);
        }
    }
}
