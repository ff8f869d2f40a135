/*
 * Registers TestBle with NmeaDispatcher under a command name, so that incoming NMEA messages drive
 * Bluetooth test actions. Field 2 of each message picks the action: disconnect, connect, write
 * part of a large cached text, write a fixed message, toggle ShowingIncoming, open a device list
 * popup, or start or stop a background loop that keeps sending test messages. Any other number is
 * passed on to the base service's Test method. The running flag is shared between the caller and
 * that loop, and it is the only way the loop is stopped.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Client.Hub;
using Evteza;

namespace Cyritro.Bluetooth
{
	public class BluetoothTestService
	{
		/// <summary>
		/// Cache for All, filled by Build on the first read; each later read returns the same
		/// string.
		/// </summary>
		private string all;
		private readonly IBluetoothBaseService baseService;
		/// <summary>
		/// Read by the background send loop on every pass; setting it to false ends the loop.
		/// </summary>
		private bool running;

		public string All
		{
			get
			{
				return all ?? (all = Build());
			}
		}

		public bool ShowingIncoming { get; private set; }

		/// <summary>
		/// The transmit manager is resolved from ServiceContainer on first use inside the send
		/// loop, not at construction.
		/// </summary>
		private Lazy<ITransmitManager> transimitManagerCache = new Lazy<ITransmitManager>(() => ServiceContainer.GetService<ITransmitManager>());

		public BluetoothTestService(IBluetoothBaseService baseService, string cmd = "ble")
		{
			this.baseService = baseService;

			// The handler is registered under cmd, which defaults to "ble".
			NmeaDispatcher.This.Add(cmd, TestBle);
		}

		private string Build()
		{
			var all = new StringBuilder();

			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			all.Append("At first, I built up a matrix of all kinds of combinations of type conversions which seemed useful to me. You can have a look at this ");
			return all.ToString();
		}

		private void TestBle(string arg1, NmeaDataMessage nmea)
		{
			// The command number is read from index 2, so at least three fields are needed;
			// shorter messages are ignored.
			if (nmea.Count < 3)
				return;

			int command = nmea.GetInt(2);
			switch (command)
			{
				case 1:
					baseService.Disconnect();
					break;

				// 0 and 2 are accepted and do nothing, whereas unlisted numbers go to the default
				// branch and reach baseService.Test.
				case 0:
				case 2:
					break;

				case 3:
					if (nmea.Count > 3)
						baseService.Connect(nmea[3]);
					break;

				case 4:
					// Field 3 gives how many leading characters of All to send, after a "%"
					// prefix. For example, 5 sends "%" plus the first five characters, six
					// characters in all. A count beyond All's length makes Substring throw
					// ArgumentOutOfRangeException.
					string small = All.Substring(0, nmea.GetInt(3));
					string res = "%" + small;
					baseService.Write(Encoding.UTF8.GetBytes(res));
					break;

				case 44:
					string correctMsg = "$0,1,15,SM,9,5,Driving,3,1,Loading,7,0,Other,23,0,POA,2,0,Break,5,0,23,3,5*45";
					baseService.Write(Encoding.UTF8.GetBytes(correctMsg));
					break;
				case 5:
					ShowingIncoming = nmea.GetBool(3);
					break;

				case 6:
					if (nmea.Count > 3)
					{
						ServiceContainer.GetService<IPopupService>().Popup("Bluetooth.Device.List", nmea.GetInt(3));
					}
					break;
				case 9:
					KeepSendingTestMessage(nmea.GetBool(3));
					break;
				// 7 and 8 are listed, but they take the same path as any unlisted number.
				case 7:
				case 8:
				default:
					baseService.Test(command, nmea);
					break;
			}
		}

		private void KeepSendingTestMessage(bool start = true)
		{
			if (start)
			{
				// A second start request is ignored while the loop is already running.
				if (running)
				{
					return;
				}

				Task.Factory.StartNew(() =>
				{
					running = true;
					while (running)
					{
						// A new message is queued only when the transmit list under key "3" holds
						// fewer than three entries. The check repeats every 300 ms, so the backlog
						// stays small.
						if (transimitManagerCache.Value["3"].Count < 3)
						{
							SmdpBroker.ToQube("T10").Format("asdff,asdf,asdf,1456346,qwejdiwqpejfqwef,more test,1234,32452,5467,578,{0}", DateTime.Now)
									  .Send();
						}

						System.Threading.Thread.Sleep(300);
					}
				});
			}
			else
			{
				// Stopping only clears the flag; the loop sees it after its current sleep and then
				// exits.
				running = false;
			}
		}
	}
}
