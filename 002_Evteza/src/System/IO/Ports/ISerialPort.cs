/*
 * Named serial port that opens, closes and sends count bytes from a buffer.
 */
# region


# endregion

namespace System.IO.Ports
{
    public interface ISerialPort
    {
        string Name { get; }

        bool IsOpened { get; }

        void Open();

        void Close();

        bool Send(byte[] data, int count);
    }
}
