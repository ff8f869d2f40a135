/*
 * Drives an FTDI FT311/FT312D USB accessory as a serial port through Android's USB accessory API.
 * The constructor registers a receiver for the permission action and for accessory attach and
 * detach. ResumeAccessory checks the first listed accessory and either opens it or asks for
 * permission, and the receiver opens it once permission is granted. OpenAccessory ends in State
 * Opened; DestroyAccessory, also run on detach, sends a zero byte, closes everything and ends in
 * Closed. Outbound data goes from Write to Send to SendPacket through a 256-byte buffer.
 */
using Android.App;
using Android.Content;
using Android.Hardware.Usb;
using Android.OS;
using Android.Widget;
using Java.IO;
using System;
using System.Threading;

namespace Cyritro.Usb.Uart {
	public class Ft311UartInterface : Ft311EmbeddedInput, IUsbAccessoryInterface {
		public const string ManufacturerString = "mManufacturer=FTDI";
		public const string ModelString1 = "mModel=FTDIUARTDemo";
		public const string ModelString2 = "mModel=Android Accessory FT312D";
		public const string VersionString = "mVersion=1.0";

		internal readonly string usbAccessoryPermission;
		/// <summary>
		/// Static, so writes from every instance of this class are serialized, not only the writes
		/// on one link.
		/// </summary>
		static object wlock = new object();
		/// <summary>
		/// 주의 : 이벤트 이므로 구독을 받은 편에서 UI 스레드 처리를 할 것
		/// </summary>
		public Action<UsbAccessoryChannelState> StatusChanged { get; set; } 

		public UsbAccessoryChannelState State {
			get { return state; }
			private set {
				// StatusChanged is called only on a real change, so setting the same state twice
				// notifies once.
				if(state == value)
					return;

				state = value;

				// 주의 : 이벤트 이므로 구독을 받은 편에서 UI 스레드 처리를 할 것
				if(StatusChanged != null)
					StatusChanged(state);
			}
		}
		UsbAccessoryChannelState state = UsbAccessoryChannelState.None;

		UsbManager usbmanager;
		Context context;
		ParcelFileDescriptor filedescriptor = null;

		FileOutputStream outputstream;

		bool permissionRequestPending;
		bool accessoryAttached;
		readonly byte[] outBuffer;
		readonly object syncLock = new object();

		BroadcastReceiver usbReceiver;

		public Ft311UartInterface(Context context, string usbAccessoryPermission)
			: base() {
			// The field already starts at None, so this assignment raises no event.
			State = UsbAccessoryChannelState.None;

			this.usbAccessoryPermission = usbAccessoryPermission;

			this.context = context;
			outBuffer = new byte[256];

			usbmanager = (UsbManager) context.GetSystemService("usb");

			var filter = new IntentFilter(this.usbAccessoryPermission);
			filter.AddAction(UsbManager.ActionUsbAccessoryDetached);
			filter.AddAction(UsbManager.ActionUsbAccessoryAttached);

			context.RegisterReceiver(usbReceiver = new UsbUartReceiver(this), filter);

			outputstream = null;
		}

		public void SetConfig(int baud, byte dataBits, byte stopBits, byte parity, byte flowControl) {
			// Baud goes out little-endian in the first four bytes, so 57600 (0xE100) becomes 0x00,
			// 0xE1, 0x00, 0x00. The data bits, stop bits, parity and flow control bytes follow,
			// making an 8-byte packet.
			outBuffer[0] = (byte) (baud);
			outBuffer[1] = (byte) (baud >> 8);
			outBuffer[2] = (byte) (baud >> 16);
			outBuffer[3] = (byte) (baud >> 24);
			outBuffer[4] = dataBits;
			outBuffer[5] = stopBits;
			outBuffer[6] = parity;
			outBuffer[7] = flowControl;

			SendPacket(8);
		}

		public bool Send(int numBytes, byte[] buffer) {
			// Returns false only for empty or null input. Write errors are swallowed in
			// SendPacket, so a true result does not mean the bytes arrived.
			if((numBytes < 1) || (buffer == null)) {
				return false;
			}

			/* rip off bytes over 256 */
			if(numBytes > 256) {
				numBytes = 256;
			}

			for(int i = 0; i < numBytes; i++) {
				outBuffer[i] = (byte) buffer[i];
			}

			/* handle packet size is 64*n */
			if(numBytes == 64) {
				// A 64-byte payload is written as its first 63 bytes and then its last byte alone,
				// which makes two writes of 63 and 1.
				byte zeroByte = outBuffer[64 - 1];
				SendPacket(64 - 1);
				outBuffer[0] = zeroByte;
				SendPacket(1);
			} else {
				SendPacket(numBytes);
			}

			if(outputstream != null)
				outputstream.Flush();

			return true;
		}

		void SendPacket(int numBytes) {
			try {
				// With no open stream the bytes are silently dropped.
				if(outputstream != null) {
					outputstream.Write(outBuffer, 0, numBytes);
				}
			} catch(IOException) {
			}
		}

		/// <summary>
		/// Returns 1 when the link is already online or the accessory fails a check, and 2 when the
		/// system lists no accessories. It returns 0 otherwise, including when permission was only
		/// requested or opening failed.
		/// </summary>
		public int ResumeAccessory() {
			State = UsbAccessoryChannelState.Resume;

			if(Online && outputstream != null)
				return 1;

			UsbAccessory[] accessories = usbmanager.GetAccessoryList();

			if(accessories == null) {
				Evteza.Diagnostics.Logger.Error(this, "ResumeAccessory (accessories == null)");
				accessoryAttached = false;
				return 2;
			}

			// Only the first listed accessory is examined, and the checks match substrings of its
			// ToString text.
			UsbAccessory accessory = (accessories == null ? null : accessories[0]);
			if(accessory != null) {
				if(-1 == accessory.ToString().IndexOf(ManufacturerString)) {
					Evteza.Diagnostics.Logger.Error(this, "Manufacturer is not matched!");
					Toast.MakeText(context, "Manufacturer is not matched!", ToastLength.Short).Show();
					return 1;
				}

				if(-1 == accessory.ToString().IndexOf(ModelString1) && -1 == accessory.ToString().IndexOf(ModelString2)) {
					Evteza.Diagnostics.Logger.Error(this, "Model is not matched!");
					Toast.MakeText(context, "Model is not matched!", ToastLength.Short).Show();
					return 1;
				}

				if(-1 == accessory.ToString().IndexOf(VersionString)) {
					Evteza.Diagnostics.Logger.Error(this, "Version is not matched!");
					Toast.MakeText(context, "Version is not matched!", ToastLength.Short).Show();
					return 1;
				}

				accessoryAttached = true;

				if(usbmanager.HasPermission(accessory)) {
					OpenAccessory(accessory, true);
				} else {	// entendo과는 달리 Permission이 없으면 요청한다.
					lock(syncLock) {
						// The pending flag is cleared by the receiver when permission is answered,
						// so repeated resumes do not stack permission requests.
						if(!permissionRequestPending) {
							Evteza.Diagnostics.Logger.Info(this, "Request USB Permission");
							Toast.MakeText(context, "Request USB Permission", ToastLength.Short).Show();

							// The intent action is the permission string, so the answer comes back
							// to the receiver registered in the constructor.
							var piUsbPermission = PendingIntent.GetBroadcast(this.context, 0, new Android.Content.Intent(usbAccessoryPermission), 0);
							usbmanager.RequestPermission(accessory, piUsbPermission);	// Intent에 actionString을 포함한다.
							permissionRequestPending = true;
							Evteza.Diagnostics.Logger.Info(this, "End of Request USB Permission");
						}
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// The default true path, used on detach, clears readEnabled so the base read thread exits,
		/// then sends one zero byte. The false path first resends a 9600 configuration. Both paths
		/// wait 10 ms and then close.
		/// </summary>
		public void DestroyAccessory(bool bConfiged = true) {
			Evteza.Diagnostics.Logger.Debug(this, "DestroyAccessory() !!!");
			State = UsbAccessoryChannelState.Destory;

			if(bConfiged) {
				readEnabled = false;
				outBuffer[0] = (byte) 0x0;
				SendPacket(1);
			} else {
				SetConfig(9600, 1, 8, 0, 0);

				try {
					Thread.Sleep(10);
				} catch(Exception) {
				}

				readEnabled = false;
				outBuffer[0] = (byte) 0x0;
				SendPacket(1);

				if(accessoryAttached) {
					SaveDefaultPreference();
				}
			}

			try {
				Thread.Sleep(10);
			} catch(Exception) {
			}

			CloseAccessory();
		}

		bool OpenAccessory(UsbAccessory accessory, bool from) {
			Evteza.Diagnostics.Logger.Info(this, "Open Accessory from " + (from ? "Resume" : "OnRecive"));

			filedescriptor = usbmanager.OpenAccessory(accessory);

			bool bOk = (filedescriptor != null);
			Evteza.Diagnostics.Logger.Debug(this, accessory.ToString() + " -- " + (bOk ? "OK" : "Failed"));

			if(bOk) {
				FileDescriptor fd = filedescriptor.FileDescriptor;
				outputstream = new FileOutputStream(fd);
				if(outputstream == null)
					return false;

				// Opened is set only after both directions are up. UsbSerialChannel reacts to it
				// by configuring the port and starting its loop, on this same thread.
				if(!OpenAccessoryInput(fd))		// 읽기 쓰레드
					return false;

				State = UsbAccessoryChannelState.Opened;
			}

			return bOk;
		}

		/// <summary>
		/// Closes the descriptor, then the output stream, then the input, ignoring errors; the
		/// Closed state makes UsbSerialChannel stop its loop.
		/// </summary>
		void CloseAccessory() {
			Evteza.Diagnostics.Logger.Debug(this, "CloseAccessory() !!!");

			try {
				if(filedescriptor != null)
					filedescriptor.Close();
			} catch(IOException) {
			}

			try {
				if(outputstream != null)
					outputstream.Close();
			} catch(IOException) {
			}

			CloseAccessoryInput();

			filedescriptor = null;
			outputstream = null;
			State = UsbAccessoryChannelState.Closed;
		}

		protected void SaveDetachPreference() {
		}

		protected void SaveDefaultPreference() {
		}

		public Action<int, byte[]> ReadAction { get; set; }
		public bool Alive => (outputstream != null);
		public bool IsEmbeddedUart => false;

		/// <summary>
		/// Splits the packet into 64-byte chunks while holding wlock. With 150 bytes, totalSize -1
		/// becomes 150, and chunks of 64, 64 and 22 go to Send. Exceptions raised while sending are
		/// swallowed.
		/// </summary>
		public void Write(byte[] packet, int totalSize = -1) {
			if(packet == null)
				throw new NullReferenceException("write in USB serial");

			lock(wlock) {
				byte[] packetBuffer = new byte[64];
				if(totalSize == -1)
					totalSize = packet.Length;
				try {
					if(totalSize > 0) {
						byte[] buf = packet;
						for(int offset = 0; offset < totalSize;) {
							// The chunk length is bounded by both totalSize and the array length.
							int readLength = Math.Min(64, Math.Min(totalSize, buf.Length) - offset);
							if(readLength == 0) { break; }
							System.Buffer.BlockCopy(buf, offset, packetBuffer, 0, readLength);
							offset += readLength;

							Send(readLength, packetBuffer);
						}
					}
				} catch(Exception) {
				}
			}
		}

		/// <summary>
		/// Only unregisters the receiver and leaves the accessory as it is; a second call does
		/// nothing.
		/// </summary>
		public void Dispose() {
			if(usbReceiver != null) {
				try {
					context.UnregisterReceiver(usbReceiver);
				} catch {
				}

				usbReceiver = null;
			}
		}


		class UsbUartReceiver : BroadcastReceiver {
			readonly Ft311UartInterface uartInterface;
			readonly object syncRecvLock = new object();

			internal UsbUartReceiver(Ft311UartInterface uartInterface) {
				this.uartInterface = uartInterface;
			}

			/// <summary>
			/// Attach broadcasts also arrive here but are only logged; a detach runs
			/// DestroyAccessory on its default configured path.
			/// </summary>
			public override void OnReceive(Context context, Intent intent) {
				string action = intent.Action;

				Evteza.Diagnostics.Logger.Debug(this, "OnReceive - " + action);

				if(uartInterface.usbAccessoryPermission.Equals(action)) {
					lock(syncRecvLock) {
						UsbAccessory accessory = (UsbAccessory) intent.GetParcelableExtra(UsbManager.ExtraAccessory);
						if(intent.GetBooleanExtra(UsbManager.ExtraPermissionGranted, false)) {
							Evteza.Diagnostics.Logger.Debug("LED", "Allow USB Permission" + accessory);
							Toast.MakeText(uartInterface.context, "Allow USB Permission", ToastLength.Short).Show();
							uartInterface.OpenAccessory(accessory, false);
						} else {
							Toast.MakeText(uartInterface.context, "Deny USB Permission", ToastLength.Short).Show();
							Evteza.Diagnostics.Logger.Debug("LED", "permission denied for accessory " + accessory);
						}

						// Cleared on both grant and denial, so the next ResumeAccessory may ask
						// again.
						uartInterface.permissionRequestPending = false;
					}
				} else if(UsbManager.ActionUsbAccessoryDetached.Equals(action)) {
					Evteza.Diagnostics.Logger.Debug(this, "Usb accessory detached !!!");

					uartInterface.DestroyAccessory();
				}
			}
		}
	}
}
