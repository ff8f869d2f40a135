/*
 * Holds the raw bytes of one scanned sentence and the field start offsets recorded for it, and
 * cuts header, body and text views out of them. Subclasses supply GetExtraLength, the number of
 * further trailing bytes to leave out of the body.
 */
#pragma warning disable 1591

using System;
using System.Text;

namespace Evteza.Text
{
	///<summary>
	/// Nmea data를 보관하는 buffer 역할을 한다
	/// </summary>
	public abstract class NmeaBaseMessage
	{
		protected int iRaw;
		private int channelId;
		protected readonly byte[] raw;
		protected readonly Offsets<int> offsets;

		private static readonly byte[] EmptyByteArray = new byte[0];

		protected abstract int GetExtraLength();

		public int RawLength
		{
			get { return iRaw; }
		}

		public int ChannelId
		{
			get { return channelId; }
			set { channelId = value; }
		}

		public byte[] Raw
		{
			get { return raw; }
		}

		public int HeaderLength
		{
			// The start of the fifth field minus one is the length of the four header fields,
			// without the comma after them.
			get { return offsets[4] - 1; }
		}

		public Offsets<int> Offsets
		{
			get { return offsets; }
		}

		public virtual int Count
		{
			// The last offset marks the end of the final field, so there is one field fewer than
			// offsets.
			get { return offsets.Count - 1; }
		}

		public NmeaBaseMessage(byte[] raw)
		{
			this.raw = raw;
			this.iRaw = raw.Length;
			offsets = new Offsets<int>();
		}

		public byte[] GetBody()
		{
			return GetBody(offsets[0]);
		}

		public byte[] GetBody(int offset, int beginLenth = 0)
		{
			if (beginLenth == 0) {
				beginLenth = HeaderLength;
			}

			// Example: raw "A,B,C,D,xyz*HH" is 14 bytes with HeaderLength 7, so 14-7-4 gives 3 and
			// the copy from index 8 yields "xyz".
			var length = iRaw - beginLenth - 4/*'$'+ '*' + checksum 2byte + '\r\n' 나머지+3+2*/ - offset - GetExtraLength();

			if (length <= 0) {
				return EmptyByteArray;
			}

			var body = new byte[length];
			System.Buffer.BlockCopy(raw, beginLenth + offset + 1/*','*/, body, 0, length);

			return body;
		}
		
		public string GetHeader()
		{
			return Encoding.UTF8.GetString(raw, offsets[0], HeaderLength);
		}

		public string GetString(int index = 0)
		{
			try {
				// A nonzero index makes the body start at that field. Any exception gives an empty
				// string.
				var body = (index == 0) ? GetBody() : GetBody(0, offsets[index] - 1);
				return Encoding.UTF8.GetString(body);
			}
			catch (Exception) {
			}
			return "";
		}

		public string GetRawMessage()
		{
			if (RawLength > 0) {
				return MessageHelper.Encode88591.GetString(raw, 0, RawLength);
			}
			return string.Empty;
		}
	}
}
