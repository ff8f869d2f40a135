/*
 * Round-trips oversized SMDP messages through MultiPartMessageSplitter and back through an
 * NmeaDataScanner that feeds a MultiPartMessageAggregator, for both text and binary payloads. The
 * file also checks the compressed "d" form that Compress makes and that Decompress or ZipBridge
 * undoes. Split asserts that the splitter accepted the message. Join feeds each part's raw packet
 * bytes to the scanner and returns null if no complete message came out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.EvtezaTests
{
	[Collection("Evteza")]
	public class MultiPartTests
	{
		/// <summary>
		/// The string is 3000 characters long, enough to make the message oversize and need three
		/// parts.
		/// </summary>
		static readonly string Digits = string.Concat(Enumerable.Repeat("0123456789", 300));

		static List<SmdpOutMessage> Split(SmdpOutMessage smdp)
		{
			var parts = new List<SmdpOutMessage>();
			Assert.True(new MultiPartMessageSplitter().Split(smdp, parts.Add));
			return parts;
		}

		static NmeaDataMessage Join(IEnumerable<SmdpOutMessage> parts)
		{
			NmeaDataMessage joined = null;
			var aggregator = new MultiPartMessageAggregator(n => joined = n);
			var scanner = new NmeaDataScanner(n => aggregator.Handle(n));
			foreach (var part in parts)
				scanner.Receive("test", part.Packet, part.Packet.Length);
			return joined;
		}

		[Fact]
		public void LongMessage_IsSplitAndJoinedBack()
		{
			var smdp = SmdpBroker.ToDevice(0, 1, "T").Format("a," + Digits);
			Assert.True(smdp.IsOverSize);

			var parts = Split(smdp);

			Assert.Equal(3, parts.Count);
			Assert.All(parts, p => Assert.Equal("MP", p.MessageType));
			Assert.Equal(smdp.Sequence, parts[0].Sequence);
			// Fields 4 and 5 of the first part carry its part number and the part count, here 1 of
			// 3.
			Assert.Equal(new[] { "1", "3" }, SmdpMessage.Parse(parts[0].Text).Fields.Skip(4).Take(2));
			var joined = Join(parts);
			Assert.True(joined.IsRight);
			Assert.Equal("T", joined.MsgType);
			Assert.Equal("a", joined.GetField(4));
			Assert.Equal(Digits, joined.GetField(5));
		}

		[Fact]
		public void Aggregator_SkipsARepeatedPartAndRestartsOnPartOne()
		{
			var parts = Split(SmdpBroker.ToDevice(0, 1, "T").Format("a," + Digits));
			var first = Split(SmdpBroker.ToDevice(0, 1, "T").Format("b," + Digits))[0];

			// A stale first part, a part resent before its ack, then the whole message.
			var joined = Join(new[] { first, parts[0], parts[1], parts[1], parts[2] });

			// The stale "b" part is dropped when part one of "a" arrives, and the repeated second
			// part is ignored, so the joined result is "a" with all its digits.
			Assert.Equal("a", joined.GetField(4));
			Assert.Equal(Digits, joined.GetField(5));
		}

		[Fact]
		public void BinaryMessage_IsSplitAndJoinedBack()
		{
			// The byte cast wraps i, so the 2000 bytes cycle from 0 through 255 several times.
			var payload = Enumerable.Range(0, 2000).Select(i => (byte)i).ToArray();
			var smdp = SmdpBroker.ToDevice(0, 1, "B").Build(110, "pkg", 2, payload);

			var parts = Split(smdp);

			Assert.Equal(2, parts.Count);
			var joined = Join(parts);
			Assert.True(joined.IsBinaryPacket);
			Assert.Equal(payload, joined.GetBinField(7));
		}

		[Fact]
		public void Compression_ShrinksServerMessagesAndRestoresThem()
		{
			var body = "text," + string.Concat(Enumerable.Repeat("all the same words, ", 60));
			var smdp = SmdpBroker.ToServer("T").Format(body);

			var zipped = smdp.Compress();

			Assert.Equal("d", zipped.MessageType);
			Assert.Equal(smdp.Sequence, zipped.Sequence);
			// The body repeats one 20-character phrase 60 times, which is why it compresses to
			// under half its length.
			Assert.True(zipped.Length < smdp.Length / 2);
			var restored = Sentences.Scan(zipped.Packet).Single().Decompress();
			Assert.True(restored.IsRight);
			Assert.Equal("T", restored.MsgType);
			Assert.Equal(SmdpMessage.Parse(smdp.Text).Fields, restored.ToSmdp().Fields);
		}

		[Fact]
		public void Compression_LeavesShortAndDeviceMessages()
		{
			var shortOne = SmdpBroker.ToServer("T").Format("short");
			var toQube = SmdpBroker.ToDevice(3, 1, "T").Format(new string('x', 1000));

			// Compress returns the same instance when it leaves a message alone, as it does here
			// for a short message and for one addressed to a device.
			Assert.Same(shortOne, shortOne.Compress());
			Assert.Same(toQube, toQube.Compress());
		}

		[Fact]
		public void ZipBridge_MarksABrokenCompressedMessage()
		{
			var n = Sentences.Scan(Sentences.Of("1,0,5,d,T,notzipped")).Single();
			ZipBridge.Enabled = true;
			try
			{
				// A "d" message that fails to decompress comes back as the same instance with its
				// Error set, without an exception.
				Assert.Same(n, ZipBridge.Decompress(n));
				Assert.Equal(-10, n.Error);
			}
			finally
			{
				ZipBridge.Enabled = false;
			}
		}
	}
}
