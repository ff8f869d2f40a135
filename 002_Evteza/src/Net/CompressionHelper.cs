/*
 * Turns a byte array into a GZip image and back, each call working fully in memory and keeping no
 * state between calls.
 */
using System.IO;
using System.IO.Compression;

namespace Evteza.Net
{
    /// <summary>
    /// GZip compression of message bodies.
    /// </summary>
    public static class CompressionHelper
    {
        public static byte[] Compress(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                using (var zip = new GZipStream(output, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }
                // This is read only after the GZipStream is disposed, which flushes the last block
                // and the GZip trailer; ToArray still works on the closed MemoryStream.
                return output.ToArray();
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                input.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
