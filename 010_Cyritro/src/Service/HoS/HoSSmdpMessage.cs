/*
 * Base for hours-of-service SMDP messages. Construction snapshots the clock and GPS state, and,
 * when an EMS translator service is registered, the odometer, speeds and ignition. These values
 * are stored for string output. GetCommonBody joins twelve of them with commas in a fixed order,
 * and subclasses supply GetBody. Without a GPS fix, latitude and longitude come from the last
 * valid position. The getters re-read the live position if the stored text still equals
 * DEFAULT_LAT_LON_VALUE while Valid.
 */
using System;
using System.Globalization;

using Evteza;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;
using Evteza.Misc;


using Cyritro.Locations;


namespace Cyritro.Service.HoS
{
    public abstract class HoSSmdpMessage : GpsPosition
    {
        public const string DEFAULT_LAT_LON_VALUE = "0.0";

        private IPopupService popupService;
        private IGpsProvider gpsProvider;

        protected IHosEmsTranlatorService emsTranslator;
        private int currentSpeed;
        private int peakSpeed;
        private bool ignitionStatus;

        private int odometerInHectometers;

        private string latitude = DEFAULT_LAT_LON_VALUE;

        public string StatusCode { get; set; }
        public string CityRequestBit { get; set; }
        public string EventDate { get; set; }
        public string EventTime { get; set; }
        public string Satellites_HDOP { get; set; }

        public string Latitude
        {
            get
            {
                // The live latitude is read only while Valid and while the stored text equals the
                // default. The formatted result is cached in the field.
                if (Valid == true && latitude == DEFAULT_LAT_LON_VALUE)
                {
                    latitude = LangCode.Format("{0:F5}", gpsProvider.Latitude);
                }
                return this.latitude;
            }
            set
            {
                this.latitude = LangCode.Format("{0:F5}", value);
            }
        }

        private string longitude = DEFAULT_LAT_LON_VALUE;
        public string Longitude
        {
            get
            {
                if (Valid == true && longitude == DEFAULT_LAT_LON_VALUE)
                {
                    longitude = LangCode.Format("{0:F5}", gpsProvider.Longitude);
                }
                return this.longitude;
            }
            set
            {
                this.longitude = LangCode.Format("{0:F5}", value);
            }
        }
        public string Heading { get; set; }

        public string CurrentSpeed
        {
            get
            {
                return string.Format("{0}", this.currentSpeed);
            }
        }

        public string PeakSpeed
        {
            get
            {
                return string.Format("{0}", this.peakSpeed);
            }
        }

        public string OdometerInHectometers
        {
            get
            {
                return string.Format("{0}", this.odometerInHectometers);
            }
        }

        /// <summary>
        /// Only "1" turns ignition on. Any other text that differs from the current value, such as
        /// "0" or "true", turns it off.
        /// </summary>
        public string IgnitionStatus
        {
            get
            {
                return string.Format("{0}", this.ignitionStatus ? 1 : 0);
            }
            set
            {
                if (value != string.Format("{0}", this.ignitionStatus ? 1 : 0))
                {
                    this.ignitionStatus = value.Equals("1");
                }
            }
        }

        public string DriverId { get; set; }
        public string Password { get; set; }
        public string StatusDate { get; set; }
        public string StatusTime { get; set; }

        /// <summary>
        /// The value is stored in hectometres, so it reads back in whole hundreds of metres. For
        /// example, an input parsed as 12345 is stored as 123 hm and reads back as "12300".
        /// </summary>
        public string OdometerInMeters
        {
            get
            {
                // 100L makes the product a long, so a large hectometre count does not overflow int
                // here.
                return string.Format("{0}", this.odometerInHectometers * 100L);
            }
            set
            {
                // Null or empty input is ignored, and so is input equal to the current metre text.
                // Otherwise the value is divided by 100 and truncated by the int cast.
                if ((this.odometerInHectometers * 100).ToString() != value && string.IsNullOrEmpty(value) == false)
                {
                    this.odometerInHectometers = (int)(NumericHelper.ToDouble(value, 0d) / 100);
                }
            }
        }

        #region Constructor
        
        public HoSSmdpMessage ()
        {
            popupService = ServiceContainer.GetService<IPopupService>();
            gpsProvider = ServiceContainer.GetService<IGpsProvider>();

            // StatusDate copies EventDate. The times come from separate Clock.UtcNow reads, and
            // EventTime and StatusTime pass different flags to GetTimeFormatted.
            EventDate = DateTimeHelper.GetDateFormatted(Clock.UtcNow);
            StatusDate = EventDate;
            StatusTime = DateTimeHelper.GetTimeFormatted(Clock.UtcNow, false);
            EventTime = DateTimeHelper.GetTimeFormatted(Clock.UtcNow, true);

            ServiceContainer.TryGetService<IHosEmsTranlatorService>(out emsTranslator);

            // HDOP is truncated to one decimal, not rounded. For example, 1.27 becomes 12.7,
            // floors to 12 and prints "1.2". A value of 2.0 prints "2" because of the "0.#"
            // pattern.
            double hdopRounded = Math.Floor ((double)(this.gpsProvider.Hdop * 10f)) / 10;
            string hdopText = hdopRounded.ToString ("0.#", CultureInfo.InvariantCulture);
            // The format is fix/satellites/HDOP, for example "3/9/1.2".
            Satellites_HDOP = string.Format ("{0}/{1}/{2}", this.gpsProvider.GpsFix, this.gpsProvider.Satellites, hdopText);

            // "##0" prints the bearing with no decimals, rounding it. For example, 87.6 prints
            // "88".
            Heading = string.Format("{0:##0}", this.gpsProvider.Bearing);
            // A GpsFix of 0 counts as no fix. Valid then also sets CityRequestBit and decides
            // whether the last valid coordinates are used.
            Valid = (this.gpsProvider.GpsFix != 0);
            CityRequestBit = this.Valid ? "1" : "0";
            latitude = LangCode.Format("{0:F5}", this.Valid ? this.gpsProvider.Latitude : this.gpsProvider.LastValidLatitude);
            longitude = LangCode.Format("{0:F5}", this.Valid ? this.gpsProvider.Longitude : this.gpsProvider.LastValidLongitude);

            // Without the translator, the odometer and speeds stay 0 and ignition stays off.
            if (null != emsTranslator)
            {
                // For example, 1234.56 km times 10 is 12345.6, which Math.Round makes 12346 hm.
                odometerInHectometers = (int)Math.Round(emsTranslator.OdometerInKilometer * 10); // Kilometer -> Hectometer
                currentSpeed = emsTranslator.CurrentSpeed;
                peakSpeed = emsTranslator.PeakSpeed;
                // The "ignition" state must exist, since Value is read on the Find result.
                ignitionStatus = StateService.This.Find<BoolState>("ignition").Value;
            }
        }

        #endregion

        public abstract string GetBody();

        public virtual string GetCommonBody()
        {
            // The field order is the order written into every message built on this body, so
            // reordering changes that output.
            return string.Format(
                    "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}",
                    this.StatusCode,
                    this.CityRequestBit,
                    this.EventDate,
                    this.EventTime,
                    this.Satellites_HDOP,
                    this.Latitude,
                    this.Longitude,
                    this.Heading, 
                    this.CurrentSpeed,		// K6
                    this.PeakSpeed,			// K7
                    this.OdometerInHectometers,
                    this.IgnitionStatus); 
	
        }
    }
}
