/*
 * Sends a CR LF packet over the USB link when no outbound traffic has been flagged for over 2.7
 * seconds, checked from repeated Run calls.
 */
using Evteza;
using System;
using System.Text;

namespace Cyritro.Usb.Uart {
	/// <summary>
	/// Hand Shake to prevent no transaction
	/// 주기적으로 실행해 주기해야다.
	/// </summary>
	public class HandShake {
		const int MaxLoop = 3;

		long tick;
		int count = MaxLoop;

		bool sentOne;

		public bool SentOne {
			get { return sentOne; }
			set {
				sentOne = value;
				if(value)
					tick = DateTimeHelper.GetTimeMillis(DateTime.UtcNow);
			}
		}

		byte[] shakePacket = Encoding.UTF8.GetBytes("\r\n");
		readonly IUsbAccessoryInterface usbAccessary;

		public HandShake(IUsbAccessoryInterface usbAccessary) {
			tick = DateTimeHelper.GetTimeMillis(DateTime.UtcNow);
			count = MaxLoop;

			this.usbAccessary = usbAccessary;
		}

		public void Run() {
			// Only every fourth call checks the clock: count goes 3, 2, 1 while calls are skipped,
			// then resets. At a 100 ms loop that is about every 400 ms.
			if(count-- > 0)
				return; // 계속 데이터 교환이 이루어 지고 있는 상황에서는 발동하지 않는다.

			count = MaxLoop;

			long now = DateTimeHelper.GetTimeMillis(DateTime.UtcNow);
			if(now - tick > 2700) {	// 2.7 sec
				if(!SentOne) {
					Push();
				}

				// SentOne is cleared either way, so a send flagged earlier only skips one push.
				SentOne = false;
			}
		}

		void Push() {
			if(usbAccessary != null && usbAccessary.Alive) {
				tick = DateTimeHelper.GetTimeMillis(DateTime.UtcNow);
				usbAccessary.Write(shakePacket);
			}
		}
	}
}
