/*
 * Adapts the Java library's embedded UART interface to this app's IUsbAccessoryInterface. It hands
 * itself to UsbFactory as a Runnable. Each Run reads the library's status, casts it to
 * UsbAccessoryChannelState and raises StatusChanged. Every other member forwards to the library
 * object.
 */
using Com.FT.Uart;
using System;

namespace Cyritro.Usb.Uart {
	public class UsbEmbeddedUart : Java.Lang.Object, Java.Lang.IRunnable, IUsbAccessoryInterface {
		Com.FT.Uart.IUsbAccessoryInterface uartInterface;

		public UsbEmbeddedUart(Android.App.Application application, string usbAccessoryPermission) {
			uartInterface = UsbFactory.CreateAccessoryInterface(application, this, usbAccessoryPermission);
		}

		#region Native Java.Runable Interface
		void Java.Lang.IRunnable.Run() {
			UsbAccessoryChannelState accessoryStatus = (UsbAccessoryChannelState) uartInterface.Status;

			if(StatusChanged != null)
				StatusChanged(accessoryStatus);
		}
		#endregion

		#region IUsbAccessoryInterface
		public bool Alive => uartInterface.Alive;

		public bool IsEmbeddedUart => true;

		public Action<UsbAccessoryChannelState> StatusChanged { get; set; }

		public void DestroyAccessory(bool bConfiged = true) {
			uartInterface.DestroyAccessory(bConfiged);
		}

		public int Read(byte[] buffer) {
			return uartInterface.Read(buffer);
		}

		public int ResumeAccessory() {
			return uartInterface.ResumeAccessory();
		}

		public void SetConfig(int baudRate, byte dataBit, byte stopBit, byte parity, byte flowControl) {
			// The library takes sbyte, so values above 127 wrap: a byte of 200 is passed as -56.
			uartInterface.SetConfig(baudRate, (sbyte) dataBit, (sbyte) stopBit, (sbyte) parity, (sbyte) flowControl);
		}

		public void Write(byte[] packet, int totalSize = -1) {
			uartInterface.Write(packet, totalSize);
		}
		#endregion
	}
}
