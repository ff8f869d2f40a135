/*
 * Builds a reading of the vehicle at one moment by polling the registered ELD, engine-data and GPS
 * services, and stores it in an INI settings sector as a nine-field pipe-separated string.
 * ToSettingValue is the one serializer: saving, equality and hashing all go through it, and
 * GetSnapshotFromSettings must read the fields by the same positions it writes them. So a snapshot
 * read back from settings can be compared directly with a fresh one.
 */
using System;
using System.Globalization;
using Evteza;
using Evteza.IO;
using Cyritro.Locations;
using Cyritro.Service.HoS;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The vehicle's time, position, odometer and engine hours at one moment, taken from the GPS
    /// and the engine data, and kept in settings as one '|'-separated value.
    /// </summary>
    public class ELDVehicleSnapshot : IELDVehicleSnapshot
    {
        public string VehicleID { get; set; }
        public DateTime Time { get; set; }
        public decimal EngineHours { get; set; }
        public decimal Odometer_Hectometers { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public string Satelites_HDOP { get; set; }
        public decimal Heading { get; set; }
        public bool GPSValid { get; set; }

        /// <summary>
        /// Parts whose source service is not registered keep their defaults.
        /// </summary>
        public static ELDVehicleSnapshot GetVehicleSnapshot()
        {
            // The empty strings keep VehicleID and Satelites_HDOP non-null when the ELD service or
            // GPS provider is not registered.
            var snapshot = new ELDVehicleSnapshot { Time = Clock.UtcNow, VehicleID = "", Satelites_HDOP = "" };

            IELDService eldService;
            if (ServiceContainer.TryGetService(out eldService) && eldService.CurrentVehicle != null)
                snapshot.VehicleID = eldService.CurrentVehicle.VehicleID;

            IHosEmsTranlatorService ems;
            if (ServiceContainer.TryGetService(out ems))
            {
                // Kilometres times ten gives hectometres, rounded to a whole number: 1234.56 km
                // becomes 12345.6 and then 12346. A value exactly halfway, such as 0.25 km giving
                // 2.5, goes to the even neighbour, 2, under Math.Round's default.
                snapshot.Odometer_Hectometers = (decimal)Math.Round(ems.OdometerInKilometer * 10);
                snapshot.EngineHours = (decimal)ems.EngineHours;
            }

            IGpsProvider gps;
            if (ServiceContainer.TryGetService(out gps))
            {
                // A GpsFix of 0 counts as no fix. Position then falls back to the last valid
                // coordinates, but Heading still takes the current bearing.
                snapshot.GPSValid = gps.GpsFix != 0;
                snapshot.Latitude = (decimal)(snapshot.GPSValid ? gps.Latitude : gps.LastValidLatitude);
                snapshot.Longitude = (decimal)(snapshot.GPSValid ? gps.Longitude : gps.LastValidLongitude);
                snapshot.Heading = (decimal)gps.Bearing;
                // Gives fix/satellites/HDOP with at most one decimal, so fix 3, 9 satellites and
                // HDOP 2.0 give "3/9/2".
                snapshot.Satelites_HDOP = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2:0.#}", gps.GpsFix, gps.Satellites, gps.Hdop);
            }
            return snapshot;
        }

        /// <summary>
        /// Returns null when nothing is stored under the key or the stored value is unreadable.
        /// </summary>
        public static IELDVehicleSnapshot GetSnapshotFromSettings(string key, IniSector settings)
        {
            // An empty or missing value splits into a single part and so fails the length check
            // below.
            var parts = settings.GetValue(key, "").Split('|');
            if (parts.Length < 9)
                return null;
            try
            {
                // Field 0 holds DateTime ticks and is marked as UTC. Field 8 is true only for the
                // exact text "1".
                return new ELDVehicleSnapshot
                {
                    Time = new DateTime(long.Parse(parts[0], CultureInfo.InvariantCulture), DateTimeKind.Utc),
                    VehicleID = parts[1],
                    EngineHours = decimal.Parse(parts[2], CultureInfo.InvariantCulture),
                    Odometer_Hectometers = decimal.Parse(parts[3], CultureInfo.InvariantCulture),
                    Latitude = decimal.Parse(parts[4], CultureInfo.InvariantCulture),
                    Longitude = decimal.Parse(parts[5], CultureInfo.InvariantCulture),
                    Satelites_HDOP = parts[6],
                    Heading = decimal.Parse(parts[7], CultureInfo.InvariantCulture),
                    GPSValid = parts[8] == "1"
                };
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public static void SaveSnapshotToSettings(string key, IELDVehicleSnapshot snapshot, IniSector settings)
        {
            settings.SetValue(key, ToSettingValue(snapshot));
        }

        /// <summary>
        /// The field order here defines the stored format. The invariant culture keeps the decimal
        /// separator as '.' both when writing and when parsing it back.
        /// </summary>
        static string ToSettingValue(IELDVehicleSnapshot s)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}",
                s.Time.Ticks, s.VehicleID, s.EngineHours, s.Odometer_Hectometers, s.Latitude, s.Longitude,
                s.Satelites_HDOP, s.Heading, s.GPSValid ? 1 : 0);
        }

        /// <summary>
        /// Two snapshots are equal when their serialized strings match, which also works across
        /// other IELDVehicleSnapshot implementations. Because decimal keeps its scale, 1.0 and 1.00
        /// format differently, so they compare as unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as IELDVehicleSnapshot;
            return other != null && ToSettingValue(this) == ToSettingValue(other);
        }

        /// <summary>
        /// Hashes the same string that Equals compares, so equal snapshots always get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return ToSettingValue(this).GetHashCode();
        }
    }
}
