using System;
using System.Collections.Generic;
using Evteza.Net;
using Evteza.Text.Smdp;

namespace Evteza.Text.Smdp
{
	//* SMDP 메시지가 분할 크기를 넘을 경우 fragment 지시자를 붙여 여러 메시지로 전송한다
	//*   0/1/TXT,01,03941.1495618,12706.0186965,D
	//*   0/1/TXT,02,03941.1480505,12706.0186965,R,AAA
	//*   0/1/TXT,03,03941.1465251,12706.0186965,A,BBB
	//*   0/1/TXT,03,03941.1465251,12706.0186965,A,CCC
	//* 불연속성이 있으면 순서대로 전송되지 않을 경우가 있다. 그럼 fragment 지시자를 보고 순서대로 재조합 해야 한다
	public class MultiPartMessageSplitter
	{
		private int msgSize;
		private int offset;
		private static ISmdpSequence smdpSequence;


		private void Clear(SmdpOutMessage smdp)
		{
			this.msgSize = GetPartitionSize(smdp);
			this.offset = 0;
		}

		//! Split given message to two: body and multipart info
		public bool Split(SmdpOutMessage smdp, Action<SmdpOutMessage> sendTo)
		{
			Clear(smdp);

			if (smdp.IsBinaryMode)
			{
				return BuildBinaryPacket(smdp, sendTo);
			}

			// The text body is what follows the third comma and comes before '*'.
			var bodyMessage = smdp.Text.Split(new[] { ',' }, 4)[3].Split('*')[0]; //* remove header and checksum. what will be sent is only a body part.
			var totalMultiParts = TotalMultiParts(bodyMessage.Length);
			var partNo = 1;

			foreach (var chunk in Chunks(bodyMessage, msgSize))
			{
				var multiPartMsg = CreateMultiPartMessage(smdp, partNo == 1);
				multiPartMsg.Format("{0},{1},{2}", partNo, totalMultiParts, chunk);
				if (partNo == totalMultiParts)
				{
					multiPartMsg.Delivered = smdp.Delivered;
				}
				partNo++;

				sendTo(multiPartMsg);
			}

			return true;
		}

		private static IEnumerable<string> Chunks(string str, int chunkSize)
		{
			for (int i = 0; i < str.Length; i += chunkSize)
				if (i + chunkSize < str.Length)
					yield return str.Substring(i, chunkSize);
				else
					yield return str.Substring(i);
		}//!<== make a data part with given size

		/// <summary>
		/// Ceiling division, for example a body of 700 with size 290 gives 3 parts. An empty body
		/// gives 0 parts for text and no messages.
		/// </summary>
		private int TotalMultiParts(int bodyLength)
		{
			return ((bodyLength - 1) / msgSize) + 1;
		}//!<== calculate total amount of parts

		private bool BuildBinaryPacket(SmdpOutMessage smdp, Action<SmdpOutMessage> sendTo)
		{
			var body = MessageHelper.GetBody(smdp.Packet, true);

			var totalMultiParts = TotalMultiParts(body.Length);
			var bodyMessage = new byte[msgSize];
			//* make parts to be sent
			for (var partNo = 1; partNo <= totalMultiParts; partNo++)
			{
				if (partNo == totalMultiParts)
				{
					// The last part takes whatever remains, which is between 1 and msgSize bytes.
					bodyMessage = new byte[body.Length - offset];
					Buffer.BlockCopy(body, offset, bodyMessage, 0, body.Length - offset);
				}
				else
				{
					Buffer.BlockCopy(body, offset, bodyMessage, 0, msgSize);
					offset += msgSize;
				}

				var multiPartMsg = CreateMultiPartMessage(smdp, partNo == 1);
				SmdpBinary.Build(multiPartMsg, String.Format("{0},{1},{2}", multiPartMsg.GetHeader(), partNo, totalMultiParts), bodyMessage);
				if (partNo == totalMultiParts)
				{
					multiPartMsg.Delivered = smdp.Delivered;
				}

				sendTo(multiPartMsg);
			}
			return true;
		}

		/// <summary>
		/// Only the first part reuses the original sequence. Later parts draw new numbers from the
		/// server or client sequence source.
		/// </summary>
		private SmdpOutMessage CreateMultiPartMessage(SmdpOutMessage smdp, bool isFirst)
		{
			var multiPartMsg = new SmdpOutMessage(smdp.Destination, smdp.Source, "MP")
			{ SatelliteEnabled = smdp.SatelliteEnabled, AvlId = smdp.AvlId };

			if (isFirst)
			{
				//* first message is sent with sn
				multiPartMsg.Sequence = smdp.Sequence;
			}
			else
			{
				if (SmdpHeader.ServerMode)
				{
					multiPartMsg.Sequence = GetSequence(smdp.Destination, smdp.AvlId);
				}
				else
				{
					multiPartMsg.SetSequence(SmdpBroker.SmdpSequence[smdp.Destination]);
				}
			}

			return multiPartMsg;
		}

		private string GetSequence(string destination, string avlId)
		{
			if (smdpSequence == null)
			{
				smdpSequence = ServiceContainer.GetService<ISmdpSequence>();
			}

			return smdpSequence.GetSmdpSequence(avlId)[destination];
		}

		/// <summary>
		/// Satellite links get 290-byte parts, others 1350.
		/// </summary>
		private int GetPartitionSize(SmdpOutMessage smdp)
		{
			if (!smdp.SatelliteEnabled)
			{
				return 1350;
			}
			return 290;
		}
	}
}
