/*
 * Creates the FT311 USB serial link, wraps it in a UsbSerialChannel on channel 50, registers both
 * as services and makes that channel the selected one.
 */
using Android.App;
using Android.Content;
using Com.FT.Uart;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Diagnostics;

namespace Cyritro.Usb.Uart {
	public class UsbSerialBuilder {
		const string UartPermission = "com.uarttest.USB_PERMISSION";


		IUsbAccessoryInterface GetAccessoryInterface(Application application, bool embedded = false) {
			if(embedded)
				return new UsbEmbeddedUart(application, UartPermission);
			else
				return new Ft311UartInterface(application, UartPermission);
		}

		public void BuildUsbSerialService(Application application, DeviceChannelManager deviceChannelManager) {
			Logger.Debug(this, "Create FT311 USB interface");
			// The embedded flag stays at its default of false here, so this path always builds
			// Ft311UartInterface.
			IUsbAccessoryInterface accessoryInterface = GetAccessoryInterface(application);

			UsbSerialChannel usbSerialService = new UsbSerialChannel(50, accessoryInterface);

			ServiceContainer.AddService<IUsbAccessoryInterface>(accessoryInterface);
			ServiceContainer.AddService<IUartConfig>(usbSerialService);

			// The slot index matches the channel number passed to the UsbSerialChannel
			// constructor.
			deviceChannelManager[50] = usbSerialService;
			deviceChannelManager.SelectedChannel = usbSerialService;
		}
	}
}
