/*
 * Reads a GGA fix sentence. It requires at least 15 fields and a time in field 1, converts
 * position fields 2 to 5, and throws on out-of-range coordinates. Validity comes from the
 * fix-quality code in field 6. Satellites, HDOP, altitudes and the differential fields are parsed
 * leniently, falling back to defaults when blank or malformed.
 */
using System;
using Evteza.IO;

namespace Cyritro.Locations
{
    public class NmeaGpggaMessage : NmeaGpBase
    {
        public GPSFixquality GPSQulaity { get; private set; }
        public int Satellites { get; private set; }
        public float Hdop { get; private set; }
        public float ElevationMeters { get; private set; }
        public float GeoIDHeightMeters { get; private set; }
        public float AgeDiffSeconds { get; private set; }
        public string DiffStationID { get; private set; }

        public NmeaGpggaMessage(Evteza.Text.NmeaDataMessage nmea) : base(nmea)
        {
        }

        protected override void parse()
        {
            MessageType = NMEAMessageType.GPGGA;
            // Fields 0 through 14 are read below, so a shorter sentence would index past the end.
            if (_nmea.Count < 15)
            {
                throw new Exception(string.Format("{0} message incomplete.", _nmea[0]));
            }
            //_nmea[1]
            if (string.IsNullOrEmpty(_nmea[1]))
            {
                throw new Exception(string.Format("{0} GPS Time and/or Date is not available", _nmea[0]));
            }
            // Only the time field is passed here, whereas the RMC parser appends its date field.
            GPSTimeUTC = getTimeFromString(_nmea[1]);
            //_nmea[2]:3000.1642,_nmea[3]:N
            Latitude = getDecDeg(_nmea[2], _nmea[3]);
            if (Latitude < -90 || Latitude > 90)
            {
                throw new Exception(string.Format("{0} Latitude is invalid: {1}", _nmea[0], Latitude));
            }
            //_nmea[4]:12000.1642,_nmea[5]:W
            Longitude = getDecDeg(_nmea[4], _nmea[5]);
            if (Longitude < -180 || Longitude > 180)
            {
                throw new Exception(string.Format("{0} Longitude is invalid: {1}", _nmea[0], Longitude));
            }
            //_nmea[6]:1
            GPSQulaity = (GPSFixquality)SafeParseInt(_nmea[6], 0);
            Valid = GPSQulaity != GPSFixquality.invalid;
            //_nmea[7]:  Number of satellites in view, 00 - 12
            Satellites = SafeParseInt(_nmea[7], 0);
            // A missing or malformed HDOP defaults to 99.99 rather than 0.
            Hdop = SafeParseFloat(_nmea[8], 99.99f);
            //_nmea[9]:64.3
            if (_nmea[10].Equals("M"))
            {
                ElevationMeters = SafeParseFloat(_nmea[9], 0);
            }
            //_nmea[11]:  13.0
            if (_nmea[12].Equals("M"))
            {
                GeoIDHeightMeters = SafeParseFloat(_nmea[11], 0);
            }
            AgeDiffSeconds = SafeParseFloat(_nmea[13], 0);
            DiffStationID = _nmea[14];
        }
    }
}
