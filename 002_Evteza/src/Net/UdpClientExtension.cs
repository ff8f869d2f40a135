/*
 * Adds SendTo overloads to UdpClient that take a string or byte payload and a target given as
 * IPEndPoint or as address text plus port. Each turns its input into bytes and an IPEndPoint and
 * passes them to the shared private Send.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
namespace Evteza.Net
{
    public static class UdpClientExtension
    {

        public static int SendTo(this UdpClient client, IPEndPoint endPoint, string message)
        {
            return Send(client, endPoint, Encoding.UTF8.GetBytes(message));
        }

        public static int SendTo(this UdpClient client, IPEndPoint endPoint, byte[] data, int length = -1)
        {
            return Send(client, endPoint, data, length);
        }

        public static int SendTo(this UdpClient client, string ipAddress, int port, byte[] data)
        {
            return Send(client, new IPEndPoint(IPAddress.Parse(ipAddress), port), data);
        }

        public static int SendTo(this UdpClient client, string ipAddress, int port, string message)
        {
            var msg = Encoding.UTF8.GetBytes(message);
            return Send(client, new IPEndPoint(IPAddress.Parse(ipAddress), port), msg);
        }

        /// <summary>
        /// The lock on the client makes sends from several threads go out one at a time, and a
        /// length of -1 means the whole array. A send exception is swallowed and 0 returned, while
        /// IPAddress.Parse in the string overloads runs outside this catch, so malformed address
        /// text still throws.
        /// </summary>
        static int Send(UdpClient client, IPEndPoint endPoint, byte[] data, int length = -1)
        {
            var sz = 0;
            if (length == -1) length = data.Length;
            lock (client)
            {
                try
                {
                    sz = client.Send(data, length, endPoint);
                }
                catch (Exception)
                { }
            }
            return sz;
        }


    }
}
