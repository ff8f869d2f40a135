/*
 * A parsed sentence in one of two forms. Built from text, its fields come from a plain comma
 * split; filled by NmeaDataScanner, its fields are slices of buf bounded by offsets. Field,
 * integer, boolean and binary accessors read either form. GetMessage rebuilds the sentence in buf
 * with a new header and checksum. Clone makes an independent copy to hand to the acceptor while
 * the scanner keeps reusing this instance.
 */
#pragma warning disable 1591

using System;
using System.Text;

namespace Evteza.Text
{
	using Diagnostics;

	//* NmeaScanner 가 스캔하면서 확보한 결과치
	public class NmeaDataMessage : NmeaBaseMessage
	{
		public const int ErrCrcCheck = -1;
		public const int ErrMissedOrder = 2;
		public const int ErrUnknownCallback = 3;

		protected int idx;
		protected byte[] buf;
		protected byte crcByte;
		protected string msgType;
		private readonly string[] fields;

		public bool IsRight { get; protected set; }

		public int Error { get; set; }

		public byte[] Data
		{
			get { return buf; }
		}

		public byte CRC
		{
			get { return crcByte; }
		}

		public object Tag { get; set; }

		public int Length
		{
			get { return idx; }
		}

		public byte Sum { get; set; }

		public string MsgType
		{
			get { return msgType; }
			set { msgType = value;  }
		}

		public virtual bool IsBinaryPacket
		{
			get { return IsSpecificPacket("B"); }
		}

		public virtual bool IsSpecificPacket(string mtype)
		{
			return !string.IsNullOrEmpty(msgType) && msgType.Equals(mtype);
		}

		public override int Count
		{
			get
			{
				if (fields != null)
				{
					return fields.Length;
				}

				return base.Count;
			}
		}

		/// <summary>
		/// Raw is a one-byte placeholder and buf stays null; the accessors read the split fields,
		/// after a leading '$' is removed.
		/// </summary>
		public NmeaDataMessage(string message) : base(new byte[1])
		{
			if (message[0] == '$')
			{
				message = message.Remove(0, 1);
			}

			this.fields = message.Split(',');
		}

		/// <summary>
		/// The spare byte in each buffer leaves room for the zero written after the last stored
		/// byte.
		/// </summary>
		public NmeaDataMessage(int size, int rawSize) : base(new byte[rawSize + 1])
		{
			this.IsRight = true;
			this.Error = 0;
			this.buf = new byte[size + 1];
		}

		//* idx (필드 인덱스)에 위치한 텍스트 청크
		public string GetField(int i)
		{
			if (i >= Count)
			{
				return String.Empty;
			}

			if (fields != null)
			{
				return fields[i];
			}

			// The field length leaves out the comma that ends it.
			var length =  offsets[i + 1] - offsets[i] - 1;
			if (i >= 7)
			{
				// Binary payloads (field 7 of "B" packets, and fields from 14 on of "FI" packets)
				// are read through ISO-8859-1 so each byte keeps its value.
				if (IsBinaryPacket && i == 7)
				{
					return MessageHelper.Encode88591.GetString(GetBinField(7));
				}
				if (i >= 14 && IsSpecificPacket("FI"))
				{
					return MessageHelper.Encode88591.GetString(GetBinField(i));
				}
			}
			return Encoding.UTF8.GetString(buf, offsets[i], length);
		}

		//* idx (필드 인덱스)에 위치한 바이너리 청크
		public byte[] GetBinField(int i)
		{
			return GetBinField(i, 1);
		}

		//* idx (필드 인덱스)에 위치한 바이너리 청크
		public byte[] GetBinField(int i, int numOfFields)
		{
			// Returns null unless all numOfFields fields exist. The copy spans them with the
			// commas between them, minus the last comma.
			if (i >= Count || i + numOfFields > Count) {
				return null;
			}

			var length = offsets[i + numOfFields] - offsets[i] - 1;
			var data = new byte[length];
			System.Buffer.BlockCopy(buf, offsets[i], data, 0, length);

			return data;
		}

		//* 들어온 패킷이 잘 받은 것인지 여부를 상대방에게 확인시켜주기 위한 체크섬 정보 전달용.  '*34\r\n'
		public string GetCRC()
		{
			return string.Format("*{0:X2}\r\n", CRC);
		}

		//* 필드 인덱스에 위치한 텍스트 청크에 파싱하여 리턴
		public int GetInt(int i)
		{
			return int.Parse(this[i]);
		}

		public bool GetBool(int i)
		{
			return (this[i] == "1");
		}

		//* 필드 인덱스에 위치한 텍스트 청크 리턴
		public string this[int index]
		{
			get
			{
				if (index >= Count) {
					throw new IndexOutOfRangeException("Access the field of nmea message is out of range");
				}
				return GetField(index);
			}
		}

		//* sn 이 추가되어서(8bytes), 버퍼 재구성
		public int GetMessage(byte[] header)
		{
			var len = header.Length;
			var crc = MessageHelper.CalcCheckSum(header, header.Length);

			buf[0] = (byte)'$'; //* 마지막 체크섬 계산에서 $ 는 제외함을 주의.

			System.Buffer.BlockCopy(header, 0, buf, 1, len);

			// This slice of raw runs from the comma after the header up to, but not including, the
			// '*' and the two checksum digits.
			var n = iRaw - HeaderLength - 3;

			// The checksum over the new header (no '$') continues over that same slice and is then
			// written as "*HH\r\n". The return value is the byte count of the rebuilt sentence in
			// buf.
			crc = MessageHelper.CalcCheckSum(raw, crc, HeaderLength, n);

			len++;
			System.Buffer.BlockCopy(raw, HeaderLength, buf, len, n);
			len += n;

			var chkSum = Encoding.UTF8.GetBytes(string.Format("*{0:X2}\r\n", crc));
			System.Buffer.BlockCopy(chkSum, 0, buf, len, chkSum.Length);
			len += chkSum.Length;

			return len;
		}

		public NmeaDataMessage Clone()
		{
			var clone = new NmeaDataMessage(this.Length, iRaw);

			// The copies go into fresh arrays, so the clone stays intact after the scanner resets
			// and overwrites its own. Tag is shared by reference.
			System.Buffer.BlockCopy(this.buf, 0, clone.buf, 0, this.Length);
			System.Buffer.BlockCopy(this.raw, 0, clone.raw, 0, iRaw);

			clone.offsets.Clone(offsets);

			clone.idx = this.idx;
			clone.iRaw = iRaw;
			clone.Tag = Tag;
			clone.msgType = msgType;
			clone.crcByte = crcByte;
			clone.IsRight = IsRight;
			clone.ChannelId = ChannelId;
			clone.Sum = Sum;

			return clone;
		}

		protected override int GetExtraLength()
		{
			return 0;
		}

	}
}
