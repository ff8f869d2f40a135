/*
 * Wraps one NMEA sentence as a location fix. The static Parse picks a subclass from the sentence
 * type in field 0. Each subclass constructor goes through the base constructor, which stamps the
 * receive time, stores the fields and calls the abstract parse. Subclasses fill in time, latitude,
 * longitude and validity using the shared helpers for degree-minute conversion, time parsing and
 * tolerant number parsing. Any parse failure surfaces as an exception thrown out of the
 * constructor.
 */
using System;
using Evteza.Text;
using Evteza.Misc;
using Evteza.IO;

namespace Cyritro.Locations
{
    public abstract class NmeaGpBase
    {
        public const string GPRMC = "GPRMC";
        public const string GNRMC = "GNRMC";
        public const string ActiveGprmc = "A";
        public const string GPGGA = "GPGGA";
        public const string GNGGA = "GNGGA";
        protected NmeaDataMessage _nmea;
        public DateTime ReceivedSystemTimeUTC { get; private set; }
        public NMEAMessageType MessageType { get; protected set; }
        public DateTime GPSTimeUTC { get; protected set; }
        public double Latitude { get; protected set; }
        public double Longitude { get; protected set; }
        public bool Valid { get; protected set; }

        public NmeaGpBase(NmeaDataMessage nmea)
        {
            ReceivedSystemTimeUTC = DateTime.UtcNow;
            _nmea = nmea;
            // parse runs inside the base constructor, so overrides execute before the subclass
            // constructor body and may depend only on _nmea.
            parse();
        }

        public override string ToString()
        {
            return _nmea.ToString();
        }

        protected abstract void parse();

        /// <summary>
        /// Converts an NMEA degree-minute number to signed decimal degrees. N or S means 2 leading
        /// degree digits, and any other letter means 3. E.g. "3000.1642" with "N" gives 30 +
        /// 0.1642/60 ≈ 30.00274, and with "S" gives -30.00274. An empty number or letter returns 0.
        /// A number shorter than the degree width makes Substring throw.
        /// </summary>
        protected double getDecDeg(string num, string coord)
        {
            double decDeg = 0;
            if (!string.IsNullOrEmpty(num) && !string.IsNullOrEmpty(coord))
            {
                char coordLetter = coord.ToCharArray()[0];
                int lengthOfDegrees = (coordLetter == 'N' || coordLetter == 'S') ? 2 : 3;
                double degrees = Evteza.Misc.NumericHelper.ToDouble(num.Substring(0, lengthOfDegrees), 0);
                double minutes = Evteza.Misc.NumericHelper.ToDouble(num.Substring(lengthOfDegrees), 0);
                degrees += minutes / 60;
                if(coordLetter == 'S' || coordLetter == 'W')
                    degrees *= -1;
                return degrees;
            }
            return decDeg;
        }

        protected DateTime getTimeFromString(string timeString)
        {
            return MessageHelper.GetUtc(Clock.UtcNow, timeString);
        }

        /// <summary>
        /// Returns defaultValue for null, empty or non-integer text, and never throws.
        /// </summary>
        protected int SafeParseInt(string value, int defaultValue)
        {
            int result = defaultValue;
            int value2;
            if(!string.IsNullOrEmpty(value) && int.TryParse(value, out value2))
            {
                result = value2;
            }
            return result;
        }

        protected float SafeParseFloat(string value, float defaultvalue)
        {
            float result = defaultvalue;
            if(!string.IsNullOrEmpty(value))
            {
                result = NumericHelper.ToFloat(value, defaultvalue);
            }
            return result;
        }

        /// <summary>
        /// Accepts both the GP and GN talker forms of RMC and GGA. Any other type throws, and
        /// exceptions from the chosen constructor propagate to the caller.
        /// </summary>
        public static NmeaGpBase Parse(NmeaDataMessage nmea)
        {
            NmeaGpBase nmeaBase = null;
            string messageType = nmea[0];
            if(messageType.Equals(GPRMC) || messageType.Equals(GNRMC))
            {
                nmeaBase = new NmeaGprmcMessage(nmea);
            }
            else if(messageType.Equals(GPGGA) || messageType.Equals(GNGGA))
            {
                nmeaBase = new NmeaGpggaMessage(nmea);
            }
            else
            {
                throw new Exception("NMEA message type not supported: " + messageType);
            }
            return nmeaBase;
        }
    }


}
