/*
 * Holds a mutable latitude/longitude pair in degrees. It has value equality and hashing over both
 * doubles, plus text forms. X and Y are float views of longitude and latitude. The float
 * constructor rounds to 5 decimals, while the double constructor stores values as given. Empty
 * returns one shared instance that starts at (0, 0).
 */
using System;

namespace Evteza.Maps
{
    /// <summary>
    ///     Represents a geographic position encoded as a latitude/longitude pair.
    /// </summary>
    [Serializable]
    public class LatLong
    {
        private static readonly LatLong _empty = new LatLong();

        private double _latitude;
        private double _longitude;

        public LatLong()
        {
        }

        public LatLong(LatLong latLong) : this(latLong.Latitude, latLong.Longitude)
        {
        }

        public LatLong(float latitude, float longitude) : this()
        {
            // The float is widened to double before rounding, so 12.345678f becomes about
            // 12.34568.
            this.Latitude = Math.Round(latitude, 5);
            this.Longitude = Math.Round(longitude, 5);
        }

        public LatLong(double latitude, double longitude) : this()
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        /// <summary>
        ///     Empty LatLon
        /// </summary>
        public static LatLong Empty
        {
            get { return _empty; }
        }

        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public float X
        {
            get { return (float) _longitude; }
            set { _longitude = value; }
        }

        public float Y
        {
            get { return (float) _latitude; }
            set { _latitude = value; }
        }

        public void SetPosition(bool valid, double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public void SetLatLng(double lat, double lon)
        {
            Latitude = lat;
            Longitude = lon;
        }

        /// <summary>
        /// If both are null this returns true. If only one is null it returns false, because the
        /// instance Equals falls back to reference comparison with null.
        /// </summary>
        public static bool Equals(LatLong a, LatLong b)
        {
            if (a != null)
                return a.Equals(b);
            return b != null ? b.Equals(a) : a == b;
        }

        public override bool Equals(object obj)
        {
            var ll = obj as LatLong;

            if (ll != null)
            {
                return ll.Latitude == Latitude && ll.Longitude == Longitude;
            }
            // Any non-LatLong argument falls back to reference equality, which is false for other
            // types.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by the prime 397 before XOR keeps swapped coordinates from hashing
                // alike.
                return (Latitude.GetHashCode() * 397) ^ Longitude.GetHashCode();
            }
        }

        public override string ToString()
        {
            return ToString("0.0000");
        }

        public virtual string ToString(string format)
        {
            // Longitude is printed first, using the current culture. Latitude 51.5 and longitude
            // -0.12 give "(-0.1200, 51.5000)" with the default format.
            return string.Format("({0}, {1})", _longitude.ToString(format), _latitude.ToString(format));
        }

        public string LocationString()
        {
            // Latitude comes first here, unlike ToString, so the same point gives
            // "51.50000,-0.12000".
            return string.Format("{0:F5},{1:F5}", Latitude, Longitude);
        }
    }
}
