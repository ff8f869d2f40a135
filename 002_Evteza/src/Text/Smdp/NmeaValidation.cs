using System;

namespace Evteza.Text.Smdp
{
    public static class NmeaValidation
    {
        /// <summary>
        /// True when the message matches the previous one on CRC, length and field 2, that is, a
        /// duplicate.
        /// </summary>
        public static bool Validate(this NmeaDataMessage nmea, NmeaDataMessage lastNmea)
        {
            // check crc is different with last crc.
            if (lastNmea.CRC != nmea.CRC) return false;
            // check size is equal to size of last nmea.
            if (lastNmea.Length != nmea.Length) return false;
            // check app id is equal to last
            if (!lastNmea[2].Equals((nmea[2]))) return false;
            return true;
        }
    }
}
