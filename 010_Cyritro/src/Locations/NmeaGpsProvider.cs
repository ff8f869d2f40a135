/*
 * Keeps the latest GPS position from NMEA sentences handed out by the shared dispatcher. The
 * constructor registers one handler for four sentence types, and each sentence is parsed and
 * routed by its message type. RMC sentences set the position and fix, update speed, bearing, last
 * valid position and clock offset only when valid, and then raise LocationUpdated. GGA sentences
 * only set satellites and HDOP. Any error while parsing or updating is logged at debug level and
 * the sentence is dropped.
 */
using System;
using Evteza.Diagnostics;
using Evteza.Text;

namespace Cyritro.Locations
{
    /// <summary>
    /// GPS position from the RMC and GGA sentences the unit forwards (GP and GN talkers). RMC
    /// gives the position, fix, speed and bearing; GGA the satellites and HDOP.
    /// </summary>
    public class NmeaGpsProvider : IGpsProvider
    {
        const string TAG = "NmeaGpsProvider";
        /// <summary>
        /// Conversion factor from knots to km/h. For example, 10 knots × 1.852 = 18.52, which
        /// GetSpeed rounds to 19.
        /// </summary>
        const double KphPerKnot = 1.852;

        /// <summary>
        /// Meaningful only while hasSpeed is true. An invalid RMC clears hasSpeed but leaves the
        /// last speed here.
        /// </summary>
        float speedKnots;
        bool hasSpeed;

        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
        public float Hdop { get; private set; }
        public int GpsFix { get; private set; }
        public int Satellites { get; private set; }
        public double Bearing { get; private set; }
        public double LastValidLatitude { get; private set; }
        public double LastValidLongitude { get; private set; }

        /// <summary>
        /// GPS time less the unit's clock at the last valid RMC sentence; null until one arrives.
        /// </summary>
        public TimeSpan? ClockDifference { get; private set; }

        public event Action<IGpsProvider> LocationUpdated;

        public NmeaGpsProvider()
        {
            // Starts at 99.99 and holds that value until the first GGA sentence sets Hdop.
            Hdop = 99.99f;
            // Each new instance adds its handlers to the shared dispatcher. Both the GP and GN
            // talker forms of RMC and GGA are routed to Handle.
            NmeaDispatcher.This.Add(NmeaGpBase.GPRMC, Handle);
            NmeaDispatcher.This.Add(NmeaGpBase.GNRMC, Handle);
            NmeaDispatcher.This.Add(NmeaGpBase.GPGGA, Handle);
            NmeaDispatcher.This.Add(NmeaGpBase.GNGGA, Handle);
        }

        void Handle(string msgType, NmeaDataMessage nmea)
        {
            // Also catches exceptions thrown by LocationUpdated subscribers, because Update raises
            // the event inside this try.
            try
            {
                Update(NmeaGpBase.Parse(nmea));
            }
            catch (Exception e)
            {
                Logger.Debug(TAG, e.Message);
            }
        }

        internal void Update(NmeaGpBase message)
        {
            var rmc = message as NmeaGprmcMessage;
            if (rmc != null)
            {
                // Latitude and Longitude are taken even from an invalid RMC, whereas the LastValid
                // pair changes only when Valid is true.
                GpsFix = rmc.Valid ? 1 : 0;
                GpsState.This.GpsFix = rmc.Valid;
                Latitude = rmc.Latitude;
                Longitude = rmc.Longitude;
                hasSpeed = rmc.Valid;
                if (rmc.Valid)
                {
                    speedKnots = rmc.GroundSpeedInKnots;
                    Bearing = rmc.Bearing;
                    LastValidLatitude = rmc.Latitude;
                    LastValidLongitude = rmc.Longitude;
                    // Positive when GPS time is ahead of the unit clock. For example, GPS 12:00:05
                    // against a clock of 12:00:00 gives +5 s.
                    ClockDifference = rmc.GPSTimeUTC - Clock.UtcNow;
                }
                // Raised for every RMC, valid or not, so subscribers check GpsFix. GGA sentences
                // never raise it.
                if (LocationUpdated != null)
                    LocationUpdated(this);
                return;
            }
            var gga = message as NmeaGpggaMessage;
            if (gga != null)
            {
                Satellites = gga.Satellites;
                Hdop = gga.Hdop;
            }
        }

        /// <summary>
        /// Returns false and leaves kph unchanged until a valid RMC has been seen. For example, 5.4
        /// knots × 1.852 = 10.0008, which rounds to 10.
        /// </summary>
        public bool GetSpeed(ref int kph)
        {
            if (!hasSpeed)
                return false;
            kph = (int) Math.Round(speedKnots * KphPerKnot);
            return true;
        }
    }
}
