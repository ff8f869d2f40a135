/*
 * Holds one ELD event record as the string fields of an HS message and converts it both ways. A
 * new record gets defaults plus the current time and engine seconds. The SmdpMessage constructor
 * reads each field by position from a received message, and the ELDDriverLogItem constructor
 * encodes a stored item's typed values as text. Both conversion constructors run the default one
 * first and then overwrite its values. GetBody writes Kind and then 40 fields in the same
 * positions the received-message constructor reads, and Send hands that body to SmdpBroker for the
 * server.
 */
using System;
using System.Globalization;
using System.Linq;
using Evteza.Misc;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Service.HoS;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// An ELD event record as carried in an "HS" message: "HS,kind," then the fields in the order
    /// GetBody writes them. A new message starts with the current position, odometer, engine
    /// hours and time; one read from a received message takes every field from it.
    /// </summary>
    public class ELDSmdpMessage : HoSSmdpMessage
    {
        /// <summary>
        /// Message type under which Send addresses the body to the server.
        /// </summary>
        public const string MessageType = "HS";

        // The kinds of HS message, field 4.
        public const string LocationResponse = "1";
        public const string EventRecord = "3";
        public const string Configuration = "4";
        public const string DriverInfo = "5";
        public const string TransferLogs = "6";
        public const string MalfunctionDiagnostic = "7";
        public const string PinReset = "8";
        public const string VehicleInformation = "9";
        public const string LogRequest = "10";
        public const string LogRequestComplete = "11";
        public const string UnassignedActivity = "12";

        /// <summary>
        /// Index of the first record field in a received message.
        /// </summary>
        public const int FirstField = 5;

        /// <summary>
        /// Status, event and original-status dates and times are written in these invariant formats
        /// as separate fields; 14:05:09 becomes "140509", and a date is day, month and two-digit
        /// year.
        /// </summary>
        const string DateFormat = "ddMMyy";
        const string TimeFormat = "HHmmss";

        /// <summary>
        /// Written first in GetBody and read from index 4 of a received message; subclasses set
        /// their own kind, and new records default to EventRecord.
        /// </summary>
        public string Kind { get; protected set; }
        public string CoDriver { get; set; }
        public string VehicleID { get; set; }
        public string ActiveDriverId { get; set; }
        public string EventRecordOrigin { get; set; }
        public string EventRecordStatus { get; set; }
        public string RecLock { get; set; }
        public string OpMask { get; set; }
        public string EngineSeconds { get; set; }
        public string Trailer1ID { get; set; }
        public string Trailer2ID { get; set; }
        public string ManifestID { get; set; }
        public string Commodity { get; set; }
        public string Shipper { get; set; }
        public string CurrentStatus { get; set; }
        public string DriverType { get; set; }
        public string DistanceSinceLastValidCoordinates { get; set; }
        public string DiagnosticFlag { get; set; }
        public string MalfunctionFlag { get; set; }
        public string Location { get; set; }
        public string LocationType { get; set; }
        public string Note { get; set; }
        public string resetType { get; set; }
        public string ELDSequenceNumber { get; set; }
        public string EditType { get; set; }
        public string OriginalStatus { get; set; }
        public string OriginalStatusDate { get; set; }
        public string OriginalStatusTime { get; set; }
        public string EditorName { get; set; }

        public ELDSmdpMessage()
        {
            Kind = EventRecord;
            // Both times start as the current UTC time; the conversion constructors replace them.
            SetStatusTime(Clock.UtcNow);
            SetEventTime(Clock.UtcNow);
            // Every text field starts empty and every counter or flag starts at "0", so a field
            // that no later step sets is still written as a value rather than null.
            DriverId = Password = CoDriver = VehicleID = ActiveDriverId = OpMask = "";
            Trailer1ID = Trailer2ID = ManifestID = Commodity = Shipper = CurrentStatus = DriverType = "";
            Location = LocationType = Note = resetType = OriginalStatus = OriginalStatusDate = OriginalStatusTime = EditorName = "";
            StatusCode = "0";
            EventRecordOrigin = ((int)ELD.EventRecordOrigin.AutoByELD).ToString();
            EventRecordStatus = ((int)ELD.EventRecordStatus.Active).ToString();
            RecLock = DistanceSinceLastValidCoordinates = DiagnosticFlag = MalfunctionFlag = ELDSequenceNumber = EditType = "0";
            // Engine hours from emsTranslator, when there is one, become whole seconds: 1.5 hours
            // gives 5400. Without it the field is "0".
            EngineSeconds = emsTranslator != null ? ((long)Math.Round(emsTranslator.EngineHours * 3600d)).ToString(CultureInfo.InvariantCulture) : "0";
        }

        public ELDSmdpMessage(SmdpMessage smdp) : this()
        {
            // Index 4 holds the kind, and the record fields follow from FirstField.
            Kind = smdp[4];
            // field(i) reads index FirstField + i, so field(4) reads index 9; an index the message
            // lacks gives an empty string.
            Func<int, string> field = i => smdp.Contains(FirstField + i) ? smdp[FirstField + i] : "";
            DriverId = field(0);
            Password = field(1);
            CoDriver = field(2);
            VehicleID = field(3);
            StatusCode = field(4);
            StatusDate = field(5);
            StatusTime = field(6);
            ActiveDriverId = field(7);
            EventRecordOrigin = field(8);
            EventRecordStatus = field(9);
            RecLock = field(10);
            OpMask = field(11);
            Latitude = field(12);
            Longitude = field(13);
            Satellites_HDOP = field(14);
            // The wire value is in hectometres and is kept as metres: "1234" gives 123400, and an
            // empty or non-numeric field gives 0.
            OdometerInMeters = (NumericHelper.ToDecimal(field(15), 0) * 100).ToString(CultureInfo.InvariantCulture);
            EngineSeconds = field(16);
            Trailer1ID = field(17);
            Trailer2ID = field(18);
            ManifestID = field(19);
            Commodity = field(20);
            Shipper = field(21);
            CurrentStatus = field(22);
            DriverType = field(23);
            DistanceSinceLastValidCoordinates = field(24);
            DiagnosticFlag = field(25);
            MalfunctionFlag = field(26);
            Location = field(27);
            LocationType = field(28);
            Note = field(29);
            resetType = field(30);
            ELDSequenceNumber = field(31);
            EventDate = field(32);
            EventTime = field(33);
            CityRequestBit = field(34);
            EditType = field(35);
            OriginalStatus = field(36);
            OriginalStatusDate = field(37);
            OriginalStatusTime = field(38);
            EditorName = field(39);
            // The position is the record's own, never the local fix.
            Valid = false;
        }

        /// <summary>
        /// The record of a stored log item, for sending.
        /// </summary>
        public ELDSmdpMessage(ELDDriverLogItem item) : this()
        {
            DriverId = item.DriverID ?? "";
            CoDriver = item.CoDriverID ?? "";
            VehicleID = item.VehicleID ?? "";
            // Enum values go on the wire as their integer text.
            StatusCode = ((int)item.Status).ToString();
            SetStatusTime(item.StatusTime);
            ActiveDriverId = item.ActiveDriverID ?? "";
            EventRecordOrigin = ((int)item.EventOrigin).ToString();
            EventRecordStatus = ((int)item.EventState).ToString();
            RecLock = item.RecLock;
            OpMask = item.OpMask ?? "";
            Latitude = item.Latitude;
            Longitude = item.Longitude;
            Satellites_HDOP = item.Satellite_HDOP;
            // Hectometres become metres, as in the received-message constructor: 1234 gives
            // 123400.
            OdometerInMeters = (item.OdometerHectometre * 100).ToString(CultureInfo.InvariantCulture);
            // Engine hours are rounded to whole seconds; 2.25 hours gives 8100. Math.Round sends
            // an exact half second to the even neighbour.
            EngineSeconds = ((long)Math.Round(item.EngineHours * 3600)).ToString(CultureInfo.InvariantCulture);
            Trailer1ID = item.Trailer1 ?? "";
            Trailer2ID = item.Trailer2 ?? "";
            ManifestID = item.Manifest ?? "";
            Commodity = item.Commodity ?? "";
            Shipper = item.Shipper ?? "";
            CurrentStatus = ((int)item.CurrentStatus).ToString();
            DriverType = item.DriverType ?? "";
            DistanceSinceLastValidCoordinates = item.DrivenDistance.ToString(CultureInfo.InvariantCulture);
            DiagnosticFlag = item.DiagnosticFlag.ToString();
            MalfunctionFlag = item.MalfunctionFlag.ToString();
            Location = item.Location ?? "";
            LocationType = item.LocationType ?? "";
            Note = item.Note ?? "";
            resetType = item.ResetType ?? "";
            ELDSequenceNumber = item.ELDSequence.ToString();
            // The event time sent is the item's signed time, not the time of sending.
            SetEventTime(item.SignedTimeUTC);
            EditType = ((int)item.EditType).ToString();
            OriginalStatus = ((int)item.OriginalStatus).ToString();
            // MinValue marks no original time; the date and time fields then stay empty, and
            // OriginalStatusTimeUTC reads them back as MinValue.
            if (item.OriginalStatusTime != DateTime.MinValue)
            {
                OriginalStatusDate = item.OriginalStatusTime.ToString(DateFormat, CultureInfo.InvariantCulture);
                OriginalStatusTime = item.OriginalStatusTime.ToString(TimeFormat, CultureInfo.InvariantCulture);
            }
            EditorName = item.EditorName ?? "";
            Valid = false;
        }

        /// <summary>
        /// Writes the date and time as given, with no time zone conversion, so the caller must pass
        /// UTC.
        /// </summary>
        public void SetStatusTime(DateTime utcTime)
        {
            StatusDate = utcTime.ToString(DateFormat, CultureInfo.InvariantCulture);
            StatusTime = utcTime.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same formats as SetStatusTime, for the event date and time fields.
        /// </summary>
        public void SetEventTime(DateTime utcTime)
        {
            EventDate = utcTime.ToString(DateFormat, CultureInfo.InvariantCulture);
            EventTime = utcTime.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// DateTime.MinValue when the record names no original status time.
        /// </summary>
        public DateTime OriginalStatusTimeUTC
        {
            get
            {
                // Both parts are needed; if one part is empty, the record counts as having no
                // time.
                if (string.IsNullOrEmpty(OriginalStatusDate) || string.IsNullOrEmpty(OriginalStatusTime))
                    return DateTime.MinValue;
                // The parts are joined time first, as "HHmmss ddMMyy", before MessageHelper.GetUtc
                // reads them.
                return MessageHelper.GetUtc(DateTime.MinValue, string.Format("{0} {1}", OriginalStatusTime, OriginalStatusDate));
            }
        }

        public override string GetBody()
        {
            // The position of each entry is its wire position: entry i is the value the
            // received-message constructor reads as field(i). A field added or moved here must be
            // matched there.
            var fields = new[]
            {
                DriverId, Password, CoDriver, VehicleID, StatusCode, StatusDate, StatusTime, ActiveDriverId,
                EventRecordOrigin, EventRecordStatus, RecLock, OpMask, Latitude, Longitude, Satellites_HDOP,
                OdometerInHectometers, EngineSeconds, Trailer1ID, Trailer2ID, ManifestID, Commodity, Shipper,
                CurrentStatus, DriverType, DistanceSinceLastValidCoordinates, DiagnosticFlag, MalfunctionFlag,
                Location, LocationType, Note, resetType, ELDSequenceNumber, EventDate, EventTime, CityRequestBit,
                EditType, OriginalStatus, OriginalStatusDate, OriginalStatusTime, EditorName
            };
            // The body is Kind, a comma, then the escaped fields joined by commas, so a new event
            // record starts "3," followed by the driver ID.
            return Kind + "," + string.Join(",", fields.Select(MessageHelper.Escape));
        }

        /// <summary>
        /// Sends the message to the server and returns what was sent.
        /// </summary>
        public SmdpOutMessage Send()
        {
            // The broker addresses the HS message to the server and formats the body into it; the
            // message is returned after sending so the caller has what went out.
            var smdp = SmdpBroker.ToServer(MessageType).Format(GetBody());
            smdp.Send();
            return smdp;
        }
    }
}
