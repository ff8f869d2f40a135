/*
 * Feeds sentences framed by Sentences.Of into the scanner through Sentences.Scan and checks what
 * comes out. The cases are chunked and noisy input, bad checksums, the header rules of IsSmdp, and
 * Validate for repeated sentences.
 */
using System.Linq;
using System.Text;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.EvtezaTests
{
	[Collection("Evteza")]
	public class NmeaScannerTests
	{
		[Fact]
		public void Scanner_FindsSentencesAcrossChunksAndNoise()
		{
			var gps = Encoding.UTF8.GetString(Sentences.Of("GPRMC,123519,A,4807.038,N"));
			var smdp = Encoding.UTF8.GetString(Sentences.Of("1,3,7,T,a\\2Cb"));
			var stream = Encoding.UTF8.GetBytes("noise" + gps + smdp);

			// The two chunks split the stream at byte 40, so the scanner has to keep partial data
			// from one call to the next.
			var found = Sentences.Scan(stream.Take(40).ToArray(), stream.Skip(40).ToArray());

			Assert.Equal(2, found.Count);
			Assert.Equal(new[] { "GPRMC", "123519", "A", "4807.038", "N" }, Enumerable.Range(0, found[0].Count).Select(found[0].GetField));
			Assert.Equal("T", found[1].MsgType);
			// The escaped \2C in the raw field comes back as a comma.
			Assert.Equal("a,b", found[1].GetField(4));
			Assert.Equal("1,3,7,T", found[1].GetHeader());
		}

		[Fact]
		public void Scanner_DropsABadChecksumAndRestartsOnDollar()
		{
			var good = Encoding.UTF8.GetString(Sentences.Of("1,3,7,T,ok"));
			var bad = good.Replace("ok", "no");

			// The altered sentence keeps its old checksum and is dropped, and the unterminated
			// "$1,3,6,T,cut" is abandoned when the good sentence's "$" begins.
			var found = Sentences.Scan(Encoding.UTF8.GetBytes(bad + "$1,3,6,T,cut" + good));

			Assert.Equal("ok", found.Single().GetField(4));
		}

		[Fact]
		public void IsSmdp_ChecksAddressesSequenceAndType()
		{
			bool Check(string body) => Sentences.Scan(Sentences.Of(body)).Single().IsSmdp();

			Assert.True(Check("0,1,9999,T,x"));
			Assert.True(Check("A12/0,8,5,T"));
			Assert.False(Check("5,1,5,T"));
			Assert.False(Check("0,12,5,T"));
			// Sequence numbers are accepted up to 9999, so 10000 is refused.
			Assert.False(Check("0,1,10000,T"));
			Assert.False(Check("0,1,x,T"));
			Assert.False(Check("0,1,5,"));
			Assert.False(Check("GPGGA,1,2"));
		}

		[Fact]
		public void Validate_FindsARepeatedSentence()
		{
			var found = Sentences.Scan(Sentences.Of("1,3,7,T,ok"), Sentences.Of("1,3,7,T,ok"), Sentences.Of("1,3,8,T,ok"));

			Assert.True(found[1].Validate(found[0]));
			Assert.False(found[2].Validate(found[0]));
		}
	}
}
