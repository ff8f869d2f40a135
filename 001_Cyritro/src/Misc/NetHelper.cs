/*
 * Finds a network interface by name, case-insensitive, and returns its hardware address as
 * colon-separated hex text. When no match is found, when the address is null, or when any
 * exception occurs, the result is an empty string.
 */
using Java.Net;

namespace Cyritro.Misc
{ 
    public class NetHelper
    {
       
        /// <summary>
        /// With a null name the first interface enumerated is used.
        /// </summary>
        public static string GetMacAddress(string interfaceName)
        {
            try
            {
                var all = Java.Util.Collections.List(NetworkInterface.NetworkInterfaces);
                foreach (NetworkInterface nif in all)
                {
                    if (interfaceName != null)
                    {
                        if (!nif.Name.Equals(interfaceName , System.StringComparison.CurrentCultureIgnoreCase)) continue;
                    }

                    byte[] macBytes = nif.GetHardwareAddress();
                    // The first matching interface with no hardware address ends the search with
                    // "". Later interfaces are not tried.
                    if (macBytes == null)
                    {
                        return "";
                    }

                    System.Text.StringBuilder res1 = new System.Text.StringBuilder();
                    // Each byte becomes two uppercase hex digits, with ':' only between bytes. For
                    // example, bytes 0x0A and 0x1B give "0A:1B".
                    for (int i = 0; i < macBytes.Length; i++)
                    {
                        res1.Append(string.Format("{0:X2}", macBytes[i]));
                        if (i < macBytes.Length - 1)
                            res1.Append(':');
                    }

                    return res1.ToString();
                }
            }
            catch (System.Exception)
            {
            }
            return "";
        }
    }
}
