/*
 * Wraps a UdpClient that is bound to a listening endpoint and serviced on its own thread, which
 * runs Listen. Each Start overload records a name or endpoint and then calls the parameterless
 * Start. That Start replaces the client if its socket is gone, binds it and launches the thread.
 * Stop clears the listening flag, closes the client under a lock on this instance, then waits for
 * the thread and aborts it if it does not end. Dispose only calls Stop.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Evteza.Diagnostics;

namespace Evteza.Net
{
    public partial class UdpService : IDisposable
    {
        private const string TAG = nameof(UdpService);
        private const int WinSock_Err_InterruptedFuncCall = 10004;
        private const int WinSock_Err_ConnectionReset = 10054;
        private const int WinSock_Err_ConnectionTimedout = 10060;
        private const int WinSock_Err_ConnectionRefused = 10061;
        protected UdpClient client;
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        private readonly Action<IPEndPoint, byte[]> acceptor;
        IPEndPoint serverEndpoint;
        bool listening;
        private Thread udpThread;
        private readonly bool D = true;
        private string serviceName = nameof(UdpService);

        public UdpClient Client => this.client;

        public IPEndPoint ListenerEndPoint => serverEndpoint;

        /// <summary>
        /// Reports false when no thread has been started or after Stop has cleared it, and logs
        /// that at debug level; Stop uses this to return early.
        /// </summary>
        public bool IsAlive
        {
            get
            {
                var isAlive = false;

                if (udpThread != null)
                {
                    isAlive = udpThread.IsAlive;
                }

                if (!isAlive)
                {
                    Logger.Debug(TAG, "Udp thread was not alive");
                }

                return isAlive;
            }
        }


        public UdpService()
        {
            this.client = GetClient();
        }

        public UdpService(Action<IPEndPoint, byte[]> acceptor) : this()
        {
            this.acceptor = acceptor;
        }

        public static IPEndPoint GetEndPoint(string ipAddress, int port)
        {
            return new IPEndPoint((string.IsNullOrEmpty(ipAddress)) ? IPAddress.Any : IPAddress.Parse(ipAddress), port);
        }

        public void Start(int port)
        {
            this.serverEndpoint = GetEndPoint("", port);
            Start();
        }

        public void Start(string name, int port)
        {
            serviceName = name;
            this.Start(port);
        }

        public void Start(string name, IPEndPoint serverEndPoint)
        {
            serviceName = name;
            this.serverEndpoint = serverEndPoint;
            this.Start();
        }

        public virtual void Start()
        {
            // A second Start while the thread still runs does nothing, so the socket is not bound
            // twice.
            if (udpThread != null && udpThread.IsAlive)
            {
                return;
            }

            try
            {
                // A null Client socket means the old client can no longer be bound, so a new one
                // with address reuse is created first.
                if (client.Client == null)
                {
                    client = GetClient();
                }

                // bind first to set the port

                this.client.Client.Bind(this.serverEndpoint);
                // start listener processings are done in the Listen method
                udpThread = new Thread(Listen);
                udpThread.Start();
                // With no name given and port 5000, the thread is named "UdpService 5000".
                udpThread.Name = serviceName + $" {ListenerEndPoint.Port}";
            }
            catch (Exception ex)
            {
                // Start never throws; bind or thread failures are only logged, so callers must
                // check IsAlive.
                Logger.Error(TAG, ex.Message);
            }
        }

        public virtual void Stop()
        {
            if (!IsAlive)
            {
                return;
            }
            this.listening = false;
            try
            {
                // Holding the instance lock while closing keeps other code that locks this
                // instance from using the client mid-close.
                lock (this)
                {
                    client.Close();
                }
                // Gives the listener 5000 ms to exit on its own before aborting it.
                if (!udpThread.Join(5000))
                {
                    udpThread.Abort();
                    udpThread.Join();
                }
            }
            catch (Exception e)
            {
                Logger.Error(TAG, "Stop: " + e.Message);
                // The finally block still runs after this return, so the thread reference is
                // always cleared.
                return;
            }
            finally
            {
                if (udpThread.ThreadState == ThreadState.Running)
                {
                    udpThread.Abort();
                }

                // Clearing the reference makes IsAlive false and lets a later Start create a new
                // thread.
                udpThread = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Stop();
            }
        }

        public static UdpClient GetClient(int port, string ipAddress = null)
        {
            var ep = GetEndPoint(ipAddress, port);
            return GetClient(ep);
        }

        /// <summary>
        /// With no endpoint the client stays unbound, which the instance Start needs because it
        /// binds the client itself.
        /// </summary>
        public static UdpClient GetClient(IPEndPoint bindingEndPoint = null)
        {
            var c = new UdpClient();
            // ReuseAddress is set before any bind, since it only affects binds that come after it.
            c.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            if (bindingEndPoint != null)
            {
                c.Client.Bind(bindingEndPoint);
            }
            return c;
        }

      
    }
}
