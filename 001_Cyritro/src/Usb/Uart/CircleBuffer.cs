/*
 * Byte ring buffer for USB serial input. Write stores bytes at inIndex and Read takes them from
 * rdIndex, both wrapping modulo Size, while count tracks the bytes waiting; one lock object guards
 * the index updates in both.
 */
namespace Cyritro.Usb.Uart
{
    public class CircleBuffer
    {
        public const int MaxUsbInboundBufferSize = 65536;
        public const int MaxReadBufferSize = 1024;
        private byte[] readBuffer;
        private int inIndex;
        private int rdIndex;
        private int count;

        public byte[] ReadBuffer { get { return readBuffer; } }
        public int Count { get { return count; } }

        public int MaxInputBufferSize { get; set; }

        readonly private int size;
        public int Size { get { return size; } }
        /// <summary>
        /// Full once free space drops below one read chunk; with the defaults, 65536 minus 1024
        /// means full at 64512 stored bytes.
        /// </summary>
        public bool IsFull { get { return  count >= size - MaxInputBufferSize; } }
        public bool Empty { get { return count == 0; } }
        private object lockItem = new object();

        public CircleBuffer(int size = MaxUsbInboundBufferSize)
        {
            this.size = size;

            MaxInputBufferSize = MaxReadBufferSize;
            readBuffer = new byte[this.size];
            count = 0;
            rdIndex = 0;
            inIndex = 0;
        }

        public void Write(int num, byte[] usbdata)
        {
            if(num > 0)
            {
                lock(lockItem)
                {
                    for (int j = 0; j < num; j++)
                    {
                        readBuffer[inIndex++] = (byte)usbdata[j];
                        inIndex %= size;
                    }

                    // count is recomputed from the two indices rather than incremented; for
                    // example, size 8, rdIndex 6 and inIndex 2 give 8 - 6 + 2 = 4.
                    if (inIndex >= rdIndex)
                        count = inIndex - rdIndex;
                    else
                        count = size - rdIndex + inIndex;
                }
            }
        }

        public int Read(byte[] buffer)
        {
            int num = buffer.Length;

            if (num < 1 || count == 0)
            {
                return 0;
            }
            else
            {
                lock (lockItem)
                {
                    // Hands out at most what is stored: a 1024-byte buffer with 300 bytes waiting
                    // receives 300, and count drops to 0.
                    if(num > count)
                        num = count;

                    count -= num;
                    for (int j = 0; j < num; j++)
                    {
                        buffer[j] = readBuffer[rdIndex];
                        rdIndex++ ;
                        rdIndex %= size;
                    }
                }
                return num;
            }
        }
    }
}
