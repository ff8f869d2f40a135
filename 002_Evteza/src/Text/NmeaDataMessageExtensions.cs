/*
 * Decodes only the first Length bytes of the message's Data buffer as UTF-8, so bytes past Length
 * are ignored.
 */
using System.Text;

namespace Evteza.Text
{
    public static class NmeaDataMessageExtensions
    {
        public static string GetNmeaString(this NmeaDataMessage nmea)
        {
            return Encoding.UTF8.GetString(nmea.Data, 0, nmea.Length);
        }
    }
}
