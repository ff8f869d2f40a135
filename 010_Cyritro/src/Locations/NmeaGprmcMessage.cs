/*
 * Reads an RMC sentence, which needs at least 12 fields. It combines the time in field 1 with the
 * date in field 9 and takes validity from the status letter in field 2. Position comes from fields
 * 3 to 6, with range checks that throw. Speed, bearing and magnetic variation are then parsed
 * leniently.
 */
using System;
using Evteza.IO;

namespace Cyritro.Locations
{
    public class NmeaGprmcMessage : NmeaGpBase
    {
        public string DataStatus { get; private set; }
        public float GroundSpeedInKnots { get; private set; }
        public float Bearing { get; private set; }
        public float MagneticVariation { get; private set; }

        public NmeaGprmcMessage(Evteza.Text.NmeaDataMessage nmea) : base(nmea)
        {
        }

        protected override void parse()
        {
            MessageType = NMEAMessageType.GPRMC;
            if (_nmea.Count < 12)
            {
                throw new Exception(string.Format("{0} Message Incomplete", _nmea[0]));
            }
            string timeString = _nmea[1];
            string dateString = _nmea[9];
            if (string.IsNullOrEmpty(timeString) || string.IsNullOrEmpty(dateString))
            {
                throw new Exception(string.Format("{0} GPS Time and/or Date is not available", _nmea[0]));
            }
            // Time and date are joined with a single space before being resolved by GetUtc.
            GPSTimeUTC = getTimeFromString(string.Format("{0} {1}", timeString, dateString));
            DataStatus = _nmea[2];
            // Valid depends only on the status letter. A void fix still has its position parsed
            // and range-checked.
            Valid = DataStatus.Equals(ActiveGprmc);
            Latitude = getDecDeg(_nmea[3], _nmea[4]);
            if (Latitude < -90 || Latitude > 90)
            {
                throw new Exception(string.Format("{0} Latitude is invalid: {1}", _nmea[0], Latitude));
            }
            Longitude = getDecDeg(_nmea[5], _nmea[6]);
            if(Longitude < -180 || Longitude > 180)
            {
                throw new Exception(string.Format("{0} Longitude is invalid: {1}", _nmea[0], Longitude));
            }
            GroundSpeedInKnots = SafeParseFloat(_nmea[7], 0);
            Bearing = SafeParseFloat(_nmea[8], 0);
            MagneticVariation = SafeParseFloat(_nmea[10], 0);
            // East variation is stored negative and west positive. A zero or unparsable value
            // skips the direction check.
            if(MagneticVariation != 0 && _nmea[11].Equals("E"))
            {
                MagneticVariation *= -1;
            }
        }
    }
}
