using System.Linq;
using Cyritro.Usb.Uart;
using Xunit;

namespace Cyritro.Tests.App
{
	/// <summary>
	/// The ring buffer between the USB accessory's read thread and the gateway's reader.
	/// </summary>
	public class UartBufferTests
	{
		[Fact]
		public void Buffer_HandsBytesOnInOrderAcrossTheWrap()
		{
			var buffer = new CircleBuffer(8) { MaxInputBufferSize = 3 };
			buffer.Write(6, new byte[] { 1, 2, 3, 4, 5, 6 });
			Assert.True(buffer.IsFull);

			var read = new byte[4];
			Assert.Equal(4, buffer.Read(read));
			Assert.Equal(new byte[] { 1, 2, 3, 4 }, read);
			Assert.False(buffer.IsFull);

			buffer.Write(5, new byte[] { 7, 8, 9, 10, 11, 99 });
			var rest = new byte[16];
			Assert.Equal(7, buffer.Read(rest));
			Assert.Equal(new byte[] { 5, 6, 7, 8, 9, 10, 11 }, rest.Take(7).ToArray());
			Assert.True(buffer.Empty);
			Assert.Equal(0, buffer.Read(rest));
		}

		[Fact]
		public void Buffer_StreamedFullReadsStopBeforeTheRingOverflows()
		{
			// The read thread writes whole 1 KB reads until the buffer says it is full; nobody reads.
			var buffer = new CircleBuffer();
			var read = new byte[CircleBuffer.MaxReadBufferSize];
			for (int i = 0; i < 64 && !buffer.IsFull; i++)
				buffer.Write(read.Length, read);

			Assert.Equal(63 * CircleBuffer.MaxReadBufferSize, buffer.Read(new byte[buffer.Size]));
		}
	}
}
