/*
 * Static helpers for NMEA-style sentences: hex escaping and unescaping of reserved bytes, XOR
 * checksums, field splitting, time-text parsing and cutting the body out of a packet.
 * ToNmeaMessage uses the string checksum to build a full "$...*HH\r\n" sentence. The byte GetBody
 * overloads find the body by counting commas and trimming the checksum trailer. The only shared
 * state is the two encoding fields and a shared empty array.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Evteza.Text
{
	public static class MessageHelper
	{
		private static Encoding defaultEncoding = Encoding.UTF8;

		/// <summary>
		/// ISO-8859-1 maps each byte 0–255 to one char and back, so binary fields and raw packets
		/// keep their byte values when turned into strings.
		/// </summary>
		public static Encoding Encode88591 = Encoding.GetEncoding("ISO-8859-1");

		/// <summary>
		/// Each reserved byte (asterisk, dollar, NUL, CR, LF, backslash, comma) becomes three
		/// bytes: a backslash and its two uppercase hex digits, so ',' (0x2C) becomes "\2C". Other
		/// bytes are copied as they are. An empty input comes back as the same instance.
		/// </summary>
		public static byte[] Escape(byte[] data)
		{
			var err = new List<byte>(1024);
			var count = 0;

			for (var i = 0; i < data.Length; i++) {
				var c = data[i];

				if ((c == '*') || (c == '$') || (c == 0) || (c == '\r') || (c == '\n') || (c == '\\') || (c == ',')) {
					err.Add((byte)'\\');
					var s = data[i].ToString("X2");
					err.Add((byte)s[0]);
					err.Add((byte)s[1]);
				}
				else {
					err.Add(data[i]);
				}
			}

			if (count == data.Length) {
				return data;
			}
			return err.ToArray();
		}

		/// <summary>
		/// Uses the same reserved set and "\HH" form as the byte version; null gives an empty
		/// string. Each pass copies the text before the next reserved char, emits its code and goes
		/// on with the rest.
		/// </summary>
		public static string Escape(string str)
		{
			var s = "";

			if (str == null) {
				return s;
			}

			var i = 0;

			while ((i = str.IndexOfAny(new[] { '*', '$', '\0', '\r', '\n', '\\', ',' })) != -1) {
				s += str.Substring(0, i) + "\\";
				var c = (byte)str[i];
				str = str.Substring(i + 1);
				s += c.ToString("X2");
			}

			s += str;
			return s;
		}

		/// <summary>
		/// Reverses the "\HH" form: the two hex digits after each delimiter become one char, so
		/// "a\2Cb" gives "a,b". Fewer than two chars after a delimiter, or non-hex digits, make
		/// Substring or byte.Parse throw.
		/// </summary>
		public static string Deescape(this string str, char delimiter = '\\')
		{
			var s = "";
			int i;

			while ((i = str.IndexOf(delimiter)) != -1) {
				s += str.Substring(0, i);
				var c = str.Substring(i + 1, 2);
				s += ((char)ToByte(c)).ToString();
				str = str.Substring(i + 3);
			}

			s += str;
			return s;
		}


		//* 체크썸을 가지고 byte 값을 리턴
		public static byte ToByte(this string strHexChars)
		{
			return byte.Parse(strHexChars, System.Globalization.NumberStyles.HexNumber);
		}

		//* 체크썸을 계산한다 ' $' 이후부터 '*' 이전까지 xor 연산한 결과
		public static byte CalcCheckSum(Encoding encoding, string str)
		{
			byte crc = 0;
			var data = encoding.GetBytes(str);

			// Starting at index 1 leaves the first byte, the '$' that ToNmeaMessage puts in front,
			// out of the XOR.
			for (var i = 1; i < data.Length; i++) {
				crc ^= data[i];
			}

			return crc;
		}

		//* 체크썸을 계산한다 ' $' 이후부터 '*' 이전까지 xor 연산한 결과
		public static byte CalcCheckSum(string str, bool e88591 = false)
		{
			return CalcCheckSum(e88591 ? Encode88591 : defaultEncoding, str);
		}

		//* 체크썸을 계산한다 ' $' 이후부터 '*' 이전까지 xor 연산한 결과
		public static byte CalcCheckSum(byte[] data, byte initSum, int start, int length)
		{
			// Starting from initSum lets a caller carry a checksum from one buffer into another,
			// as GetMessage does with a header and then the raw body.
			var crc = initSum;

			for (int i = 0, idx = start; i < length; i++, idx++) {
				crc ^= data[idx];
			}

			return crc;
		}

		//* 체크썸을 계산한다 ' $' 이후부터 '*' 이전까지 xor 연산한 결과
		public static byte CalcCheckSum(byte[] data, int length)
		{
			return CalcCheckSum(data, 0, 0, length);
		}

		//* 체크썸을 계산한다 ' $' 이후부터 '*' 이전까지 xor 연산한 결과
		public static byte CalcCheckSum(List<byte> data, int length)
		{
			return CalcCheckSum(data.ToArray(), 0, 0, length);
		}

		//* 문자열을 특정한 문자 단위, 특정한 갯수만큼 나눈다.
		//* 여기서 갯수란 나눠진 문자열의 갯수를 의미한다.
		public static string[] Split(string text, char c, int count)
		{
			var items = new List<string>();

			// The loop makes one fewer split than the pieces wanted, so the last piece keeps the
			// rest of the text, delimiters included. For example, Split("a,b,c,d", ',', 3) gives
			// "a", "b", "c,d".
			count--;
			for (var i = 0; i < count; i++) {
				var index = text.IndexOf(c);
				if (index == -1) {
					break;
				}
				items.Add(text.Substring(0, index));
				text = text.Substring(index + 1);
			}

			// An empty remainder is dropped, so "a," split into 2 gives only "a", and empty text
			// gives an empty array.
			if (text.Length != 0) {
				items.Add(text);
			}

			return items.ToArray();
		}

		//* Boolean 형을 int 형으로 변환
		public static int ToInt(this bool state)
		{
			return state ? 1 : 0;
		}

		public static string[] SubStrings(string[] strings, int index, Func<string, string> convert = null)
		{
			return SubStrings(strings, index, strings.Length - index, convert);
		}

		public static string[] SubStrings(string[] strings, int index, int count, Func<string, string> convert = null)
		{
			var length = Math.Min(count, strings.Length - index);

			var subStrings = new string[length];
			for (var i = 0; i < length; i++) {
				subStrings[i] = strings[i + index];
				if (convert != null) {
					subStrings[i] = convert(subStrings[i]);
				}
			}
			return subStrings;
		}

		/// <summary>
		/// The string is passed by value, so any rewrite GetDateTime makes to the text is lost; the
		/// ref overload hands it back.
		/// </summary>
		public static DateTime GetUtc(this DateTime dt, string utc)
		{
			return dt.GetDateTime(ref utc);
		}

		public static DateTime GetUtc(this DateTime dt, ref string utc)
		{
			return dt.GetDateTime(ref utc);
		}

		/// <summary>
		/// Reads three shapes of text, each with year 2000 plus two digits. The first is "HHmmss
		/// ddMMyy" (13 chars, or longer with a space at index 6). The second is time alone in 6 or
		/// 9 chars, with the date taken from dt. The third has '.' at index 6 and date digits from
		/// index 10. The last two also rewrite timeText into the 13-char form. Any failure,
		/// including null or short text, is swallowed and dt is returned unchanged.
		/// </summary>
		internal static DateTime GetDateTime(this DateTime dt, ref string timeText, bool isLocal = false)
		{
			var dateTime = dt;
			var kind = isLocal ? DateTimeKind.Local : DateTimeKind.Utc;

			try {
				if ((13 == timeText.Length) || ((timeText.Length > 13) && (' ' == timeText[6]))) {
					var hour = Convert.ToInt32(timeText.Substring(0, 2));
					var minute = Convert.ToInt32(timeText.Substring(2, 2));
					var second = Convert.ToInt32(timeText.Substring(4, 2));
					var day = Convert.ToInt32(timeText.Substring(7, 2));
					var month = Convert.ToInt32(timeText.Substring(9, 2));
					var year = 2000 + Convert.ToInt32(timeText.Substring(11, 2));

					dateTime = new DateTime(year, month, day, hour, minute, second, kind);
				}
				else if ((6 == timeText.Length) || (9 == timeText.Length)) {
					var hour = Convert.ToInt32(timeText.Substring(0, 2));
					var minute = Convert.ToInt32(timeText.Substring(2, 2));
					var second = Convert.ToInt32(timeText.Substring(4, 2));

					dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, hour, minute, second, kind);
					timeText = dateTime.ToString("HHmmss ddMMyy");
				}
				else if ('.' == timeText[6]) {
					var hour = Convert.ToInt32(timeText.Substring(0, 2));
					var minute = Convert.ToInt32(timeText.Substring(2, 2));
					var second = Convert.ToInt32(timeText.Substring(4, 2));

					var day = Convert.ToInt32(timeText.Substring(10, 2));
					var month = Convert.ToInt32(timeText.Substring(12, 2));
					var year = 2000 + Convert.ToInt32(timeText.Substring(14, 2));

					dateTime = new DateTime(year, month, day, hour, minute, second, kind);
					timeText = dateTime.ToString("HHmmss ddMMyy");
				}
			}
			catch {
			}

			return dateTime;
		}

		public static string ToNmeaMessage(string fmt, params object[] args)
		{
			var message = string.Format("${0}", string.Format(fmt, args));
			// Example: with "{0},{1}" and "A", "B" the message is "$A,B". The checksum skips '$'
			// and XORs 0x41, 0x2C, 0x42 to 0x2F, giving "$A,B*2F\r\n".
			var sum = CalcCheckSum(message);

			return message + string.Format("*{0:X2}\r\n", sum);
		}

		public static string GetBody(string msg, int size = 4)
		{
			var body = msg.Split('*')[0];

			// Splitting into at most size parts leaves the whole body after the first size-1
			// commas in the last part. Fewer commas make the index throw.
			return body.Split(new[] { ',' }, size)[size - 1];
		}

		public static byte[] GetBody(byte[] packet, bool hasType = false)
		{
			return GetBody(packet, packet.Length, hasType);
		}

		public static byte[] GetBody(byte[] packet, int length, bool hasType = false)
		{
			var minCount = hasType ? 3 : 4;
			var count = 0;
			var limit = 0;

			for (var i = 0; i < length; i++) {
				if (packet[i] == ',') {
					count++;
					if (count == minCount) {
						limit = i + 1;
						break;
					}
				}
			}

			if (limit != 0) {
				// Three trailing bytes are the '*' and two checksum digits, or five when CR LF
				// ends the packet. Example: "$A,B,C,D,xyz*HH\r\n" (17 bytes) has its fourth comma
				// at index 8, so limit is 9 and 17-9-5 leaves the 3 bytes "xyz".
				var dec = 3;
				if (packet[length - 1] == '\n' && packet[length - 2] == '\r') {
					dec = 5;
				}

				var limitth = length - limit - dec;
				if (limitth > 0) {
					var body = new byte[limitth];
					Buffer.BlockCopy(packet, limit, body, 0, limitth);
					return body;
				}
			}

			// With too few commas or no body left, the shared empty array is returned.
			return empty;
		}

		private static byte[] empty = new byte[0];
	}
}
