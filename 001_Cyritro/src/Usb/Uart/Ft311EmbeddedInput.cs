/*
 * Supplies the inbound half of the USB accessory link in one of two ways. In partial-embedded mode
 * a UsbUartAccessory reads the descriptor itself. Otherwise a background thread copies the input
 * stream into a circular buffer, and Read drains that buffer. OpenAccessoryInput must succeed
 * before Read returns data, because Read answers 0 while the link is offline.
 */
using Android.Hardware.Usb;
using Com.FT.Uart;
using Java.IO;
using System.Threading;

namespace Cyritro.Usb.Uart {
	public class Ft311EmbeddedInput {
		public bool PartialEmbedded { get; private set; }

		protected FileInputStream inputstream = null;
		protected Thread readThread;
		protected bool readEnabled;

		UsbUartAccessory uartInput;
		private bool online;

		CircleBuffer circleBuffer;

		protected Ft311EmbeddedInput(bool partialEmbedded = true) {
			PartialEmbedded = partialEmbedded;

			inputstream = null;
			online = false;
		}

		int loopCount = 0;

		protected bool Online {
			get { return online; }
		}

		protected bool OpenAccessoryInput(Java.IO.FileDescriptor filedescriptor) {
			if (PartialEmbedded) {
				uartInput = new UsbUartAccessory(filedescriptor);
				online = uartInput.Start();

				Evteza.Diagnostics.Logger.Debug(this, "Partial embedded USB uart !!!");
			} else {
				inputstream = new FileInputStream(filedescriptor);
				// A new read thread starts only while readEnabled is false; the subclass clears
				// that flag in DestroyAccessory, which is what ends the loop.
				if (!readEnabled && inputstream != null) {
					readEnabled = true;
					if(circleBuffer == null)
						circleBuffer = new CircleBuffer(64 * 1024);
					readThread = new Thread(Run);
					readThread.Priority = ThreadPriority.AboveNormal;
					readThread.Start();
					online = true;
				}
			}

			return online;
		}

		protected void CloseAccessoryInput() {
			if (PartialEmbedded) {
				if(uartInput != null)
					uartInput.Stop();
			} else {
				try {
					if (inputstream != null) inputstream.Close();
				} catch(Java.IO.IOException) {
				}

				inputstream = null;
			}

			online = false;
		}

		void Run() {
			Evteza.Diagnostics.Logger.Debug(this, "Start USB read thread !!!");
			// Reads up to 1024 bytes at a time into a 64 KB (65536-byte) buffer, which is created
			// once and kept across reopens.
			byte[] buffer = new byte[1024];
			if(circleBuffer == null)
				circleBuffer = new CircleBuffer(64 * 1024);

			while(readEnabled && inputstream != null) {
				while(circleBuffer.IsFull) {	// 버퍼가 가득 차면, 비워질때까지 throttle
					try {
						Thread.Sleep(50);
					} catch(InterruptedIOException) {
					}
				}

				// Read errors are swallowed, so the loop keeps running until readEnabled is
				// cleared or the stream is set to null.
				try {
					if(inputstream != null) {
						loopCount++;
						int bytesRead = inputstream.Read(buffer, 0, 1024);
						if(bytesRead > 0) {
							circleBuffer.Write(bytesRead, buffer);
						}
					}
				} catch(IOException) {
				}
			}

			Evteza.Diagnostics.Logger.Debug(this, "End USB read thread !!!");
		}

		public int Read(byte[] buffer) {
			if(!online)
				return 0;

			if(PartialEmbedded)
				return uartInput.Read(buffer);
			else
				return circleBuffer.Read(buffer);
		}
	}
}
