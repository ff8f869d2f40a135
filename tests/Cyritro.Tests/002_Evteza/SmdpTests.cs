/*
 * Builds SMDP messages with SmdpBroker and checks them through Parse, IsSmdp, Acknowledge and the
 * scanner. The checks cover field order (destination, source, sequence, type, then data), checksum
 * and framing faults, acks and naks, the routing keys given to dispatcher handlers, and raw binary
 * payloads.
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
	public class SmdpTests
	{
		[Fact]
		public void BuiltMessage_ParsesBackWithItsFields()
		{
			// Escape protects the comma and the star, so "x,y*z" comes back as a single field.
			var smdp = SmdpBroker.ToDevice(3, 1, "T").Format("{0},{1}", "hello", MessageHelper.Escape("x,y*z"));

			Assert.EndsWith("\r\n", smdp.Text);
			var parsed = SmdpMessage.Parse(smdp.Text);

			Assert.True(parsed.Success);
			Assert.Equal(new[] { "3", "1", smdp.Sequence, "T", "hello", "x,y*z" }, parsed.Fields);
			Assert.Equal("T", parsed.Key);
		}

		[Fact]
		public void Parse_FlagsABrokenChecksum()
		{
			var text = SmdpBroker.ToDevice(3, 1, "T").Format("hello").Text;

			Assert.False(SmdpMessage.Parse(text.Replace("hello", "hallo")).Success);
			Assert.False(SmdpMessage.Parse(text.Substring(0, text.IndexOf('*'))).Success);
			// A second '*' placed before the checksum sets Reason to InvalidContext.
			Assert.Equal(SmdpMessage.AckReason.InvalidContext, SmdpMessage.Parse(text.Insert(text.IndexOf('*'), "*41")).Reason);
			// Without the leading '$', Parse throws instead of returning a failed message.
			Assert.Throws<System.ArgumentException>(() => SmdpMessage.Parse(text.Substring(1)));
		}

		[Fact]
		public void IsSmdp_WantsDollarLengthAndHexSum()
		{
			var text = SmdpBroker.ToDevice(3, 1, "T").Format("hello").Text;

			Assert.True(SmdpMessage.IsSmdp(text));
			Assert.True(SmdpMessage.IsSmdp(text.TrimEnd()));
			Assert.False(SmdpMessage.IsSmdp(text.Substring(1)));
			// This frame is too short to hold the SMDP header, so it is refused.
			Assert.False(SmdpMessage.IsSmdp("$3,1*4A"));
			Assert.False(SmdpMessage.IsSmdp(text.TrimEnd().Substring(0, text.TrimEnd().Length - 2) + "ZZ"));
		}

		[Fact]
		public void Acknowledge_AnswersWithTheSequenceAndReason()
		{
			var inbound = SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,0,42,T,hello"));

			var ack = SmdpMessage.Parse(inbound.Acknowledge().Text);
			// The ack swaps the inbound 1,0 addresses to 0,1, keeps sequence 42 and uses type A.
			Assert.Equal(new[] { "0", "1", "42", "A" }, ack.Fields);

			inbound.Reason = SmdpMessage.AckReason.InvalidParameter;
			var nak = SmdpMessage.Parse(inbound.Acknowledge().Text);
			// Once a Reason is set, the reply becomes a nak of type N, with InvalidParameter sent
			// as 3.
			Assert.Equal(new[] { "0", "1", "42", "N", "3" }, nak.Fields);
		}

		[Fact]
		public void Parser_RoutesSettingsAndQueriesByTheirKeys()
		{
			var seen = new List<string>();
			SmdpDispatcher.This.Add("SM.1.100", (k, m) => seen.Add(k));
			SmdpDispatcher.This.Add("Q.SM.97", (k, m) => seen.Add(k));
			SmdpDispatcher.This.Add("S.97", (k, m) => seen.Add(k));

			// Option 264 has the 8 and the 256 flags; the highest one names the key.
			var sm1 = SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,5,SM,1,264"));
			Assert.True(SmdpParser.This.Parse(sm1));
			Assert.Equal(SmdpState.Dispatched, sm1.State);
			Assert.True(SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,6,Q,SM,97"))));
			Assert.True(SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,7,S,97"))));

			// No handler is registered for SM 96, so Parse returns false and the message stays in
			// state None.
			var unknown = SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,8,SM,96"));
			Assert.False(SmdpParser.This.Parse(unknown));
			Assert.Equal(SmdpState.None, unknown.State);
			Assert.Equal(new[] { "SM.1.100", "Q.SM.97", "S.97" }, seen);
		}

		[Fact]
		public void BinaryMessage_CarriesRawBytesThroughTheScanner()
		{
			// The payload mixes the frame characters '$', ',', '*', '\\' and CR with 0 and 0xFF,
			// so a match after scanning shows that binary mode keeps them intact.
			var payload = new byte[] { (byte)'$', (byte)',', 0, (byte)'A', (byte)'*', (byte)'\\', 0xFF, (byte)'\r' };
			var smdp = SmdpBroker.ToDevice(3, 1, "B").Build(110, "pkg", 2, payload);

			Assert.True(smdp.IsBinaryMode);
			var n = Sentences.Scan(smdp.Packet).Single();
			Assert.True(n.IsRight);
			Assert.True(n.IsBinaryPacket);
			Assert.Equal(payload, n.GetBinField(7));

			var bin = Assert.IsType<SmdpBinMessage>(n.ToSmdp());
			Assert.Equal("B.110", bin.Key);
			Assert.Equal(110, bin.AppId);
			Assert.Equal("pkg", bin.PackageId);
			Assert.Equal(2, bin.PackageType);
			Assert.Equal(payload, bin.Payload);
		}

		[Fact]
		public void BinaryBuild_WithoutPayloadStaysText()
		{
			// With a null payload, Build falls back to a text message that holds only the three
			// header values.
			var smdp = SmdpBroker.ToDevice(3, 1, "B").Build(110, "pkg", 2, (byte[])null);

			Assert.False(smdp.IsBinaryMode);
			Assert.Equal(new[] { "110", "pkg", "2" }, SmdpMessage.Parse(smdp.Text).Fields.Skip(4));
		}
	}
}
