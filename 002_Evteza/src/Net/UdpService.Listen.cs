using System;
using System.Net;
using System.Net.Sockets;
using Evteza.Diagnostics;

namespace Evteza.Net
{
    public partial class UdpService
    {
        /// <summary>
        /// Listener thread: hands each datagram with its sender to the acceptor until Stop closes
        /// the client.
        /// </summary>
        private void Listen()
        {
            listening = true;
            while (listening)
            {
                try
                {
                    var remote = new IPEndPoint(IPAddress.Any, 0);
                    var data = client.Receive(ref remote);
                    if (acceptor != null && data != null && data.Length > 0)
                    {
                        acceptor(remote, data);
                    }
                }
                catch (SocketException ex)
                {
                    // A reset or refusal answers an earlier send to a closed port; the socket
                    // itself still works.
                    if (ex.ErrorCode == WinSock_Err_ConnectionReset || ex.ErrorCode == WinSock_Err_ConnectionRefused
                        || ex.ErrorCode == WinSock_Err_ConnectionTimedout)
                    {
                        continue;
                    }
                    if (listening && ex.ErrorCode != WinSock_Err_InterruptedFuncCall)
                    {
                        Logger.Error(TAG, ex.Message);
                    }
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    if (D) Logger.Error(TAG, ex);
                }
            }
            listening = false;
        }
    }
}
