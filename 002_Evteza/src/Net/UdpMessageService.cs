/*
 * Sends SMDP packets over UDP and runs a local UDP listener whose senders can become the reply
 * target. UdpOutputChannel writes through the UdpService client, sending each message to the
 * IPEndPoint in its Tag or else to the channel's EndPoint. UdpMessageService builds that
 * UdpService with a callback that hands each datagram to the caller's acceptor and then adopts the
 * sender as EndPoint when none is set, or whenever AutoChangeEndPoint is on. As an IService it
 * exposes Start, Stop and Order 100, and reports alive only while the UDP service runs and
 * IsIntranet is set.
 */
using System;
using System.Net;
using Evteza.Diagnostics;
using Evteza.RunTime;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Evteza.Net
{
    /// <summary>
    /// Udp output channel
    /// </summary>
    public class UdpOutputChannel : SmdpBinaryDeviceChannel
    {
        public UdpService UdpService { get; protected set; }
        IPEndPoint endPoint;
        public IPEndPoint EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UdpOutputChannel"/> class.
        /// </summary>
        /// <param name="udpService">The UDP service.</param>
        /// <param name="channel">The channel.</param>
        public UdpOutputChannel(UdpService udpService, int channel = 40)
            : base(channel)
        {
            UdpService = udpService;
        }

        /// <summary>
        /// UdpMessageService's constructor chains here implicitly, so UdpService starts as null and
        /// must be assigned by that constructor before any send or IsAlive read.
        /// </summary>
        protected UdpOutputChannel()
            : this((UdpService)null, 40)
        {
            
        }

        /// <summary>
        /// Sets the end point.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="port">The port.</param>
        /// <returns></returns>
        public bool SetEndPoint(string address, int port)
        {
            // On unparsable address text this returns false and keeps the previous EndPoint; the
            // port is not checked here, and IPEndPoint's constructor throws for a port outside 0
            // to 65535.
            IPAddress ip = null;
            var done = IPAddress.TryParse(address, out ip);
            if (done)
            {
                EndPoint = new IPEndPoint(ip, port);
            }
            return done;
        }

        #region IMessageChannel<byte[]> Members

        /// <summary>
        /// Sends the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public override bool Send(byte[] data)
        {
            return Send(data, endPoint);
        }
        bool Send(byte[] data,IPEndPoint ep)
        {
            // UdpService.IsAlive is read directly, not the overridable IsAlive, so
            // UdpMessageService's IsIntranet condition does not stop a send.
            if (ep == null || !UdpService.IsAlive)
                return false;
            var sz = 0;
            // The lock on the channel serialises sends through the shared client; an exception is
            // logged and leaves sz at 0, so a non-empty packet reports success only when every
            // byte was sent.
            lock (this)
            {
                try
                {
                    sz = UdpService.Client.Send(data, data.Length, ep);
                }
                catch (Exception ex)
                {
                    Logger.Error(this, ex.Message);
                }
            }

            return sz == data.Length; 

        }

        /// <summary>
        /// Replaces the base binary channel's send so that an IPEndPoint in the message's Tag takes
        /// precedence over the channel's default EndPoint.
        /// </summary>
        public override bool Send(SmdpOutMessage smdp)
        {
            return Send(smdp.Packet,GetEndpoint(smdp));
        }

        #endregion

        public override bool IsAlive
        {
            get { return UdpService.IsAlive; }
        }

        public override string Name
        {
            get { return "UDP"; }
        }

        /// <summary>
        /// When the Tag holds no IPEndPoint and EndPoint is unset, GetEndpoint returns null and
        /// this throws NullReferenceException.
        /// </summary>
        public string GetTag(SmdpOutMessage smdp)
        {
            return GetEndpoint(smdp).ToString();
        }

        public IPEndPoint GetEndpoint(SmdpOutMessage smdp)
        {
            IPEndPoint ep;
            if (smdp.Tag is IPEndPoint)
                ep = smdp.Tag as IPEndPoint;
            else
                ep = endPoint;
            return ep;
        }

    }

    /// <summary>
    /// Local udp message service
    /// </summary>
    public class UdpMessageService : UdpOutputChannel, IService
    {
        public const string TAG = "UdpMessageService";
        public const int UdpServiceOrder = 100;
        
        
        IPEndPoint serverEndPoint;
        public bool AutoChangeEndPoint { get; set; }
        public bool AllowAutoStart { get; set; }

        public UdpMessageService(int listenerPort, Action<IPEndPoint, byte[]> acceptor)
            : this(UdpService.GetEndPoint("", listenerPort), acceptor)
        {
        }

        

        public UdpMessageService(IPEndPoint deviceEndPoint, Action<IPEndPoint, byte[]> acceptor)
        {
            serverEndPoint = deviceEndPoint;
            AllowAutoStart = true;
            UdpService = new UdpService((ip, d) =>
            {
                acceptor(ip, d);
                if (ip.Equals(EndPoint))
                    return;
                if (EndPoint == null)
                    EndPoint = ip;
                else if (AutoChangeEndPoint)
                    EndPoint = ip;

            });
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is intranet.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is intranet; otherwise, <c>false</c>.
        /// </value>
        public bool IsIntranet { get; set; }

        public override bool IsAlive
        {
            get { return base.IsAlive && IsIntranet; }
        }


        public void Start()
        {
            // Does nothing when auto-start is off or the service already runs, so a repeated Start
            // returns without starting the listener again.
            if (AllowAutoStart && !UdpService.IsAlive)
            {
                Logger.Debug(TAG, string.Format("<<<<<<<<< start Udp service at {0}  >>>>>>> ", serverEndPoint));
                UdpService.Start(TAG, serverEndPoint);
            }
        }

        /// <summary>
        /// Unlike Start, this has no guard and calls UdpService.Stop whatever the current state.
        /// </summary>
        public void Stop()
        {
            Logger.Debug(TAG, "<<<<<<<<< stoping Udp service >>>>>>> ");
            UdpService.Stop();
        }

        /// <summary>
        /// BaseEngine starts services by ascending and stops them by descending Order, so 100
        /// places this service relative to the others.
        /// </summary>
        public int Order { get { return UdpServiceOrder; } }
    }
}
