/*
 * Reassembles numbered message parts into one sentence. Handle appends each part's body to msgBody
 * and counts received parts against the total in field 5. When the count is reached, it rebuilds a
 * full sentence from the last part's header, a fresh checksum and a leading '$', then feeds it
 * through an NmeaDataScanner. The scanner calls Receive, which clears the buffer and decompresses
 * the result. The result goes to MultiPartReceive, or, if none is set, to the message gateway as a
 * built-in SMDP message.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Evteza.Text;
using Evteza.Diagnostics;

namespace Evteza.Text.Smdp
{
	/// <summary>
	/// MultiPart message receiver and aggregator
	/// </summary>
	public class MultiPartMessageAggregator
	{
		private Action<NmeaDataMessage> multiPartReceive;
		int lastIndex = 0;
		int total;
		List<byte> msgBody;
        NmeaDataMessage lastNmea = null;

        public Action<NmeaDataMessage> MultiPartReceive { get { return multiPartReceive; } set { multiPartReceive = value; } }

		public MultiPartMessageAggregator() : this(null)
		{
		}

		public MultiPartMessageAggregator(Action<NmeaDataMessage> nmeaReceive)
		{
			this.multiPartReceive = nmeaReceive;
			msgBody = new List<byte>();
			lastNmea = null;
		}

		Action<SmdpMessage> outAction;

		/// <summary>
		/// Handle the specified nmea and returns true if Last Part Received.
		/// </summary>
		/// <returns><c>true</c>, if last part was received, (cmd was handled), <c>false</c> otherwise.</returns>
		/// <param name="nmea">Nmea.</param>
		public bool Handle(NmeaDataMessage nmea)
		{
			// A part that matches the previous one in CRC, length and field 2 is reported as
			// handled, and its body is not appended again.
			if (lastNmea != null)
			{
				if (nmea.Validate(lastNmea))
				{
					return true;
				}
			}
			lastNmea = nmea;

			Logger.Debug(this, "$" + nmea.GetRawMessage());
			int index = nmea.GetInt(4);
			total = nmea.GetInt(5);
			// A part numbered 1 restarts collection and drops any partial body. Any other
			// out-of-order part is flagged with Error 2 but is still appended.
			if (index == 1 && msgBody.Count > 0)
			{
				msgBody.Clear();
				lastIndex = 0;
			}
			else if (index != lastIndex + 1)
			{
				nmea.Error = 2;
			}
            byte[] body = nmea.GetBody(nmea.Offsets[6] - nmea.Offsets[4], 0);
			msgBody.AddRange(body);
			lastIndex++;

			// lastIndex counts received parts, not part numbers. For parts 1/3, 2/3 and 3/3 it
			// reaches 1, 2 and 3, and the third part completes the message.
			bool lastPart = lastIndex == total;
			if (lastPart)
			{
				lastIndex = 0;
				string header = nmea.GetHeader();
				header = header.Substring(0, header.LastIndexOf(',') + 1);
				msgBody.InsertRange(0, Encoding.UTF8.GetBytes(header));

                // The checksum covers only the header and body, because '$' is inserted afterwards
                // and stays outside the checksummed range.
                var checkSum = MessageHelper.CalcCheckSum(msgBody, msgBody.Count);
                msgBody.AddRange(Encoding.UTF8.GetBytes(string.Format("*{0:X2}", checkSum)));
                msgBody.Insert(0, (byte)'$');
                var scanner = new NmeaDataScanner(
                    (NmeaDataMessage n) =>
                    {
                        Receive(n);
                    },
                    msgBody.Count + 100);
                scanner.Receive(nmea.Tag, msgBody.ToArray(), msgBody.Count);
			}
			return lastPart;
		}

		/// <summary>
		/// Receive the specified nmea.
		/// </summary>
		/// <param name="nmea">Nmea.</param>
		private void Receive(NmeaDataMessage nmea)
		{
			msgBody.Clear();

			nmea = ZipBridge.Decompress(nmea);
			if (multiPartReceive != null)
			{
				multiPartReceive.Invoke(nmea);
				return;
			}

			var smdp = nmea.ToSmdp();
			smdp.State = SmdpState.BuiltIn;
            OutAction.Invoke(smdp);
		}

        private Action<SmdpMessage> OutAction
        {
            get
            {
                if (outAction == null)
                    outAction = ServiceContainer.GetService<IMessageGateway>().SendMessage;
                return outAction;
            }
        }
	}
}
