/*
 * Finds this machine's IPv4 addresses in two ways and asks an outside web service for the public
 * address. GetLocalAddresses resolves the host name through DNS, GetLocalAddresses2 walks the
 * network interfaces, and GetPublicIP cuts the address out of an HTTP reply. The methods share no
 * state and can be called in any order.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections.Generic;


namespace Evteza.Net
{
    public class NetworkHelper
    {

        /// <summary>
        /// Only InterNetwork (IPv4) entries of the DNS lookup are kept, in the order DNS returns
        /// them, so IPv6 entries are dropped and an empty array comes back when no IPv4 entry
        /// exists.
        /// </summary>
        public static string[] GetLocalAddresses()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            var ips = new List<string>();
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    ips.Add(ip.ToString());
                }
            }
            return ips.ToArray();
        }

        public static string[] GetLocalAddresses2()
        {
            var nis = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var ni in nis)
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ||
                    ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    var uips = ni.GetIPProperties().UnicastAddresses;
                    foreach (var uip in uips)
                    {
                        if (uip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            return uip.Address.ToString().Split('.');
                        }
                    }
                }
            }
            return null;
        }



        /// <summary>
        /// 从请求返回的字符中提取IP
        /// </summary>          
        /// <returns> IP</returns>
        public static string GetPublicIP()
        {
            string tempip = "";
            using (WebResponse response = WebRequest.Create("http://checkip.dyndns.org/").GetResponse())
            {
                using (System.IO.StreamReader stream = new System.IO.StreamReader(response.GetResponseStream()))
                {
                    tempip = stream.ReadToEnd();
                }
            }
            // Adding 9, the length of "Address: ", starts the cut at the address itself, and it
            // ends at the closing body tag; if "</body>" is absent, last is -1 and Substring
            // throws ArgumentOutOfRangeException.
            int first = tempip.IndexOf("Address: ") + 9;
            int last = tempip.LastIndexOf("</body>");
            tempip = tempip.Substring(first, last - first);
            return tempip;
        }
    }
}
