/*
 * Sends packets through an ISerialPort and keeps the port open. One Timer exists while
 * AutoConnection is on, and it calls Open whenever the port reports closed. Stop turns that off
 * before closing, so the timer does not reopen the port.
 */
using System.Threading;
using Evteza.Text;

namespace System.IO.Ports
{
    /// <summary>
    /// SMDP channel over a serial port. With AutoConnection on, a closed port is reopened every
    /// five seconds.
    /// </summary>
    public class SerialPortService : SmdpBinaryDeviceChannel
    {
        private const int RetryPeriod = 5000;

        private readonly ISerialPort port;
        private Timer timer;
        private bool autoConnection;

        public SerialPortService(ISerialPort port, bool autoConnect = true) : base(0)
        {
            this.port = port;
            AutoConnection = autoConnect;
        }

        public bool AutoConnection
        {
            get { return autoConnection; }
            set
            {
                autoConnection = value;
                if (value && timer == null)
                {
                    // A due time of 0 makes the first open attempt right away on a thread-pool
                    // thread, then again every RetryPeriod ms. The callback rereads
                    // autoConnection, so a tick already queued when it turns off does nothing.
                    timer = new Timer(s => { if (autoConnection && !port.IsOpened) port.Open(); }, null, 0, RetryPeriod);
                }
                else if (!value && timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        public override bool IsAlive => port.IsOpened;

        public override string Name => port.Name;

        public override bool Send(byte[] packet)
        {
            // A closed port sends nothing and gives false.
            return IsAlive && port.Send(packet, packet.Length);
        }

        public override void Reconnect()
        {
            port.Close();
            port.Open();
        }

        public void Stop()
        {
            AutoConnection = false;
            port.Close();
        }
    }
}
