#pragma warning disable 1591

using System;
using System.Text;

namespace Evteza.Text
{
	using Diagnostics;

	/// <summary>
	/// Byte-by-byte state machine that fills the inherited buffers and hands a clone of each
	/// complete sentence to Acceptor.
	/// </summary>
	public class NmeaDataScanner : NmeaDataMessage, IDataAcceptor<object>
	{
		//* NMEA 프로토콜의 명세에 따른 시작문자
		public const char NMEA_Start = '$';

		public const char NMEA_FieldDelimiter = ',';
		//* NMEA 프로토콜의 명세에 따른 구분문자
		public const char NMEA_ChecksumDelimiter = '*';

		public const int SMDP_MaxSize = 2400;

		private readonly int sizeOfBuffer;
		private Action<NmeaDataMessage> acceptor;
		private NmeaScannerState scannerState;
		private byte sumByte;
		private int crcErrorCount;

		public Action<NmeaDataMessage> Acceptor
		{
			get { return acceptor; }
			set { acceptor = value; }
		}

		public NmeaDataScanner(int size = SMDP_MaxSize)
			: this(null, size)
		{
		}

		public NmeaDataScanner(Action<NmeaDataMessage> acceptor, int size = SMDP_MaxSize)
			: base(size, size)
		{
			this.sizeOfBuffer = size;
			Acceptor = acceptor;
			scannerState = NmeaScannerState.None;
		}

		public NmeaDataScanner(Action<NmeaDataMessage> acceptor)
			: this(acceptor, SMDP_MaxSize)
		{
		}

		//* 데이터를 읽어서 프로토콜을 파싱을 위한 Finite State Machine을 돌린다.
		public void Receive(object sender, byte[] data, int length = -1)
		{
			this.Tag = sender;

			if (length == -1) {
				length = data.Length;
			}

			for (var i = 0; i < length; i++) {
				RecvChar(data[i]);
			}
		}


		/// <summary>
		/// Maps one hex digit to its value, case-insensitively. Any other byte gives 0 instead of
		/// an error.
		/// </summary>
		public static byte ByteToHex(byte c)
		{
			if (c >= '0' && c <= '9') {
				return (byte)(c - '0');
			}

			// Sets bit 0x20, which lowercases ASCII letters.
			c |= (byte)' ';

			if (c >= 'a' && c <= 'f') {
				return (byte)(c - 'a' + 10);
			}

			return (byte)0;
		}

		//* c 에는 high-byte, c2에는 low-byte가 들어온다.
		public static byte GetCrc(byte c, byte c2)
		{
			return (byte)(((ByteToHex(c) << 4) & 0xF0) + ByteToHex(c2));
		}

		private byte[] escCode = new byte[2];

		private byte ToByte()
		{
			return (byte)(((ByteToHex(escCode[0]) << 4) & 0xF0) + ByteToHex(escCode[1]));
		}

		private StringBuilder sb = new StringBuilder();

		//* 들어온 텍스트 청크를 버퍼에 추가
		private void Add(byte c)
		{
			// Keeps a zero terminator after the last byte. On overflow it resets the state and
			// pins idx, which drops the sentence instead of writing past buf.
			buf[idx++] = c;
			buf[idx] = 0;

			//* 버퍼 사이즈만큼 꽉찼으면 다시 상태를 초기화 시킨다. 이것은 NMEA packet이 깨져서 들어왔을 경우를 예방한다.
			if (idx >= this.sizeOfBuffer - 1) {
				scannerState = NmeaScannerState.None;
				idx = this.sizeOfBuffer - 2;
			}
		}

		//* 들어온 텍스트 청크를 raw 버퍼에 추가
		private void AddRaw(byte c)
		{
			//* 버퍼 사이즈만큼 꽉찼으면 다시 상태를 초기화 시킨다. 이것은 NMEA packet이 깨져서 들어왔을 경우를 예방한다.
			if (iRaw >= this.sizeOfBuffer - 1) {
				scannerState = NmeaScannerState.None;
				iRaw = this.sizeOfBuffer - 2;
			}
			raw[iRaw++] = c;
			raw[iRaw] = 0;
		}

		public void Reset()
		{
			IsRight = false;
			scannerState = NmeaScannerState.None;
			idx = 0;
			iRaw = 0;
			sumByte = 0;
			offsets.Clear();
		}

		//* NMEA에서 '*'문자를 눈치채면 NMEA Sentence가 끝나는 곳으로 간주한다.
		private bool CheckStarSymbol(byte c)
		{
			if (c == '*') {
				scannerState = NmeaScannerState.CheckSumHigh;
				buf[idx] = 0;
				return true;
			}
			return false;
		}

		//*-----------------------------------------------------------------
		//* 1. NMEA 메시지가 들어오기를 기다린다 (scannerState == NmeaScannerState.None)
		//* 2. 메시지의 본문을 파싱한다 (scannerState == NmeaScannerState.Body)
		//* 3. ESC 문자를 체크해 새로운 상태로 변경 한가지 (scannerState == NmeaScannerState.EscapeFirst)
		//* 4. 3번에서 예상한 저수준 데이터를 기다린다 (scannerState == NmeaScannerState.EscapeSecond)
		//* 5. 본문 파싱이 끝나면 CRC 정보를 파싱한다 (scannerState == NmeaScannerState.CheckSumHigh ... )
		//* 6. 접수완료된 정보에 대해 이벤트를 발생시킨다 ( OnAccept() )
		private void RecvChar(byte c)
		{
			//* NMEA 시작 문자를 만나면 상태를 초기화한다.
			if (c == NMEA_Start) {
				// A '$' always restarts the sentence, even in mid-body or mid-checksum, so a
				// literal '$' must arrive escaped.
				Reset();
				scannerState = NmeaScannerState.Body;
				offsets.Add(0);

				return;
			}

			AddRaw(c);

			switch (scannerState) {
			case NmeaScannerState.Body:
				if (!CheckStarSymbol(c)) {
					// The XOR covers the escape bytes as sent, so it matches a checksum computed
					// over the escaped text.
					sumByte ^= c;

					if (c == '\\') {
						scannerState = NmeaScannerState.EscapeFirst;
					}
					else {
						Add(c);
						if (c == ',')
						{
							// Offsets store the position after each comma, that is, the start of
							// the next field.
							offsets.Add(idx);
						}
					}
				}
				break;
			case NmeaScannerState.EscapeFirst:
				if (!CheckStarSymbol(c)) {
					scannerState = NmeaScannerState.EscapeSecond;
					escCode[0] = c;

					sumByte ^= c;
				}
				break;
			case NmeaScannerState.EscapeSecond:
				if (!CheckStarSymbol(c)) {
					scannerState = NmeaScannerState.Body;
					escCode[1] = c;

					sumByte ^= c;
					Add(ToByte());
				}
				break;
			case NmeaScannerState.CheckSumHigh:
				scannerState = NmeaScannerState.CheckSumLow;
				crcByte = (byte)((ByteToHex(c) << 4) & 0xF0);
				break;
			case NmeaScannerState.CheckSumLow:
				scannerState = NmeaScannerState.None;
				crcByte += ByteToHex(c);
				// Adds an end offset one past the body, so the last field's length works like the
				// others.
				offsets.Add(idx + 1);
				// Field 3 is the message type, used for dispatch and for spotting binary packets.
				msgType = GetField(3);
				Sum = sumByte;

				if (crcByte == sumByte) {
					//* CRC 체크 ok
					IsRight = true;
				}
				else {
					Error = NmeaDataMessage.ErrCrcCheck;
					IsRight = false;
				}
				//* CRC 체크 여부에 관계없이 recv 이벤트를 실행한다.
				OnAccept();

				break;
			}
		}

		/// <summary>
		/// Valid sentences are passed on as clones. Bad ones are only logged into sb, which is
		/// flushed at the next good sentence. Nothing happens without an Acceptor.
		/// </summary>
		private void OnAccept()
		{
			if (this.Acceptor != null) {
				if (IsRight) {
					if (sb.Length > 0) {
						Evteza.Diagnostics.Logger.Error(this, sb.ToString());
						sb.Clear();
					}

					var clone = Clone();
					this.Acceptor(clone);
					crcErrorCount = 0;
				}
				else {
					crcErrorCount++;
					sb.Append(DateTimeHelper.GetTimeFormatted(DateTime.Now))
						.Append(string.Format(" CRC-{0}->", crcErrorCount))
						.Append(string.Format("${0}*{1:X2},{2:X2}\r\n", NmeaDataMessageExtensions.GetNmeaString(this), crcByte, sumByte));
				}
			}
		}
	}
}
