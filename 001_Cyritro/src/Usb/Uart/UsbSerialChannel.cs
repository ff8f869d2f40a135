/*
 * Connects the USB accessory link to the device channel system. When the accessory reports Opened,
 * the status handler waits 100 ms, sends the stored serial settings, and starts a read thread plus
 * a HandShake. A Closed report only clears the running flag. The read loop sleeps 100 ms, runs the
 * handshake, then drains every available byte into the NMEA scanner. The usb.connect state is true
 * while the loop runs.
 */
using Evteza;
using Evteza.Client.Hub;
using Evteza.Diagnostics;
using Evteza.Text;
using System;
using System.Threading;

namespace Cyritro.Usb.Uart {
	public class UsbSerialChannel : SmdpBinaryDeviceChannel, IUartConfig {
		IUsbAccessoryInterface accessoryInterface;
		NmeaDataScanner inputDataAcceptor;
		Thread thread = null;
		UsbConnectionChecker usbConnectionChecker;
		BoolState usbConnectionState;

		/// <summary>
		/// The defaults are 57600 baud, 8 data bits, 1 stop bit, no parity and no flow control.
		/// </summary>
		int baudRate = 57600;
		byte stopBit = 1;
		byte dataBit = 8;
		byte parity = 0;
		byte flowControl = 0;

		bool running = true;

		public UsbSerialChannel(int channel, IUsbAccessoryInterface accessoryInterface)
			: base(channel) {
			this.accessoryInterface = accessoryInterface;

			IDeviceChannelManager deviceChannel = ServiceContainer.GetService<IDeviceChannelManager>();
			inputDataAcceptor = NmeaScannerFactory.New(50, null);
			usbConnectionState = StateService.This.Find<BoolState>("usb.connect");
			usbConnectionChecker = new UsbConnectionChecker(deviceChannel);

			accessoryInterface.StatusChanged = (s) => {
				switch(s) {
				case UsbAccessoryChannelState.Opened:
					Thread.Sleep(100);
					SetConfig();
					Start();
					break;
				case UsbAccessoryChannelState.Closed:
					Stop();
					break;
				}
			};
		}

		public void SetConfig() {
			Evteza.Diagnostics.Logger.Debug(this, "SetConfig on", baudRate);

			accessoryInterface.SetConfig(baudRate, dataBit, stopBit, parity, flowControl);
		}

		public override bool IsAlive => accessoryInterface.Alive;
		public override string Name => Android.App.Application.Context.GetString(Resource.String.usb);

		public int Order => 0;

		public override bool Send(byte[] packet) {
			if(IsAlive) {
				accessoryInterface.Write(packet, packet.Length);
				// Marking SentOne lets the handshake skip its keep-alive after real traffic.
				if(shake != null)
					shake.SentOne = true;
			}

			return IsAlive;
		}

		void Loop() {
			byte[] buf = new byte[4096];

			usbConnectionState.Value = true;
			Logger.Debug(this, "Start read usb inbound thread !!!");

			while(running) {
				int recLen = 0;
				try {
					Thread.Sleep(100);

					if(shake != null)
						shake.Run();
				} catch(Exception) {
				}

				// Keeps reading until Read returns 0 or less; the FT311 Read also returns 0 while
				// its input is offline.
				do {
					recLen = accessoryInterface.Read(buf);
					if(recLen > 0) {
						inputDataAcceptor.Receive("USB", buf, recLen);
					}
				} while(recLen > 0);
			}

			Logger.Debug(this, "End read usb inbound thread !!!");
			usbConnectionState.Value = false;
		}

		HandShake shake;

		public void Start() {
			// A loop that is still running is aborted before the new one starts. The handshake is
			// created after the thread starts, so early passes may find shake null.
			if(thread != null && thread.IsAlive) {
				thread.Abort();
				thread = null;
			}

			running = true;
			thread = new Thread(Loop);
			thread.Start();

			// UDB 통신에 BT 와 같은 핸드쉐이크 처리를 추가한다. 
			shake = new HandShake(accessoryInterface);
		}

		public void Stop() {
			running = false;
		}
	}
}
