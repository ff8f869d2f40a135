/*
 * Holds one driver duty-status log entry. An entry is built blank, from driver and record IDs, or
 * from one of three message types whose string fields are parsed into enums, integers and
 * decimals. RecLock packs a signed flag and three four-bit day counters into one integer string.
 * Its setter unpacks them into private fields, its getter re-packs them from those fields, and
 * internal properties edit the same fields. Equals compares a chosen subset of fields, and
 * GetDriverStatusMessage builds a duty message back from the status, driver, coordinates and op
 * mask.
 */
using System;
using Cyritro.Service;
using Evteza.Misc;
using Evteza.Text;

namespace Cyritro.Service.ELD
{
	 ///<summary>
	 /// This class implements the IEldDriverLogItem interface and contains the duty status information for the driver.
	 ///</summary>
    [Serializable]
	 public class ELDDriverLogItem : IEldDriverLogItem, IEquatable<IEldDriverLogItem>
	 {
        #region Constructor
        /// <summary>
        /// recLock keeps the last string given to RecLock; the next four fields hold its unpacked
        /// parts and are what the RecLock getter packs from.
        /// </summary>
        private string recLock;
        private bool isSigned;
        private byte prevLastBigDay;
        private byte lastBigDay;
        private byte returnHomeDays;
        /// <summary>
        /// Starts a blank entry stamped with the current clock time as its signed time, marked as
        /// an inactive-changed record made manually by the driver.
        /// </summary>
        public ELDDriverLogItem()
        {
          ID = 0;
          DriverID = "";
          EditType = DriverLogEditType.NONE;
          SignedTimeUTC = Clock.UtcNow;
          EventState = EventRecordStatus.InactiveChanged;
          EventOrigin = EventRecordOrigin.ManualByDriver;
        }

        public ELDDriverLogItem(string driverID)
          :this()
        {
          DriverID = driverID;
        }

        /// <summary>
        /// Chains through the driverID constructor and then the parameterless one, so the defaults
        /// are applied before DriverID and ID are overwritten.
        /// </summary>
        public ELDDriverLogItem(int id, string driverId)
          :this(driverId)
        {
          ID = id;
        }

        /// <summary>
        /// Builds an entry from a duty message whose fields arrive as text. It does not chain to
        /// the parameterless constructor, so ID, EditType and the audit fields keep their type
        /// defaults. Int32.Parse throws on non-numeric status, origin, record-status, diagnostic or
        /// sequence text, so a malformed message fails construction instead of giving a partial
        /// entry.
        /// </summary>
        public ELDDriverLogItem(ELDDriverDutyMessage eldStatusMessage)
        {
          DriverID = eldStatusMessage.DriverId;
          CoDriverID = eldStatusMessage.CoDriver;
          VehicleID = eldStatusMessage.VehicleID;
          Status = (StatusCode)System.Int32.Parse(eldStatusMessage.StatusCode);
          // The format puts the time text ahead of the date text, and MessageHelper.GetUtc
          // receives the result together with the current UTC clock.
          StatusTime = MessageHelper.GetUtc(Clock.UtcNow, string.Format("{1} {0}",eldStatusMessage.StatusDate,eldStatusMessage.StatusTime));
          ActiveDriverID = eldStatusMessage.ActiveDriverId;
          EventOrigin = (EventRecordOrigin)System.Int32.Parse(eldStatusMessage.EventRecordOrigin);
          EventState = (EventRecordStatus)System.Int32.Parse(eldStatusMessage.EventRecordStatus);
          RecLock = eldStatusMessage.RecLock;
          OpMask = eldStatusMessage.OpMask;
          Latitude = eldStatusMessage.Latitude;
          Longitude = eldStatusMessage.Longitude;
          Satellite_HDOP = eldStatusMessage.Satellites_HDOP;
          OdometerHectometre = NumericHelper.ToDecimal(eldStatusMessage.OdometerInHectometers, 0);
          // Engine seconds become decimal hours; for example, 5400 seconds gives 1.5.
          EngineHours = (NumericHelper.ToDecimal(eldStatusMessage.EngineSeconds, 0) / 3600);
          Trailer1 = eldStatusMessage.Trailer1ID;
          Trailer2 = eldStatusMessage.Trailer2ID;
          Manifest = eldStatusMessage.ManifestID;
          Commodity = eldStatusMessage.Commodity;
          Shipper = eldStatusMessage.Shipper;
          // An absent current status is treated as code 0, so Int32.Parse never sees an empty
          // string here.
          CurrentStatus = (StatusCode)System.Int32.Parse(System.String.IsNullOrEmpty(eldStatusMessage.CurrentStatus) ? "0" : eldStatusMessage.CurrentStatus);
          RestTime = "";
          DriverType = eldStatusMessage.DriverType;
          DrivenDistance = NumericHelper.ToDecimal(eldStatusMessage.DistanceSinceLastValidCoordinates, 0);
          DiagnosticFlag = System.Int32.Parse(eldStatusMessage.DiagnosticFlag);
          MalfunctionFlag = System.Int32.Parse(eldStatusMessage.MalfunctionFlag.ToString());
          Location = eldStatusMessage.Location;
          LocationType = eldStatusMessage.LocationType;
          ELDId = "";
          Note = eldStatusMessage.Note;
          ResetType = eldStatusMessage.resetType;
          ELDSequence = System.Int32.Parse(eldStatusMessage.ELDSequenceNumber);
          // Only the first six characters of EventTime are used, trimmed, and this time the time
          // text precedes the date text; Substring throws if EventTime is shorter than six
          // characters.
          SignedTimeUTC = MessageHelper.GetUtc(Clock.UtcNow, string.Format("{0} {1}",eldStatusMessage.EventTime.Substring(0,6).Trim(),eldStatusMessage.EventDate));
          // The parsed status and time are copied into the Original properties. Both are value
          // types, so later changes to Status or StatusTime leave these copies as they were.
          OriginalStatus = Status;
          OriginalStatusTime = StatusTime;
        }

        /// <summary>
        /// Reads and parses a login-cancel message with the same field mapping and parsing as the
        /// duty-message constructor, so the same parse failures apply.
        /// </summary>
        public ELDDriverLogItem(ELDLoginCancelMessage eldStatusMessage)
        {
          DriverID = eldStatusMessage.DriverId;
          CoDriverID = eldStatusMessage.CoDriver;
          VehicleID = eldStatusMessage.VehicleID;
          Status = (StatusCode)System.Int32.Parse(eldStatusMessage.StatusCode);
          StatusTime = MessageHelper.GetUtc(Clock.UtcNow, string.Format("{1} {0}",eldStatusMessage.StatusDate,eldStatusMessage.StatusTime));
          ActiveDriverID = eldStatusMessage.ActiveDriverId;
          EventOrigin = (EventRecordOrigin)System.Int32.Parse(eldStatusMessage.EventRecordOrigin);
          EventState = (EventRecordStatus)System.Int32.Parse(eldStatusMessage.EventRecordStatus);
          RecLock = eldStatusMessage.RecLock;
          OpMask = eldStatusMessage.OpMask;
          Latitude = eldStatusMessage.Latitude;
          Longitude = eldStatusMessage.Longitude;
          Satellite_HDOP = eldStatusMessage.Satellites_HDOP;
          OdometerHectometre = NumericHelper.ToDecimal(eldStatusMessage.OdometerInHectometers, 0);
          EngineHours = (NumericHelper.ToDecimal(eldStatusMessage.EngineSeconds, 0) / 3600);
          Trailer1 = eldStatusMessage.Trailer1ID;
          Trailer2 = eldStatusMessage.Trailer2ID;
          Manifest = eldStatusMessage.ManifestID;
          Commodity = eldStatusMessage.Commodity;
          Shipper = eldStatusMessage.Shipper;
          CurrentStatus = (StatusCode)System.Int32.Parse(System.String.IsNullOrEmpty(eldStatusMessage.CurrentStatus) ? "0" : eldStatusMessage.CurrentStatus);
          RestTime = "TODO ??";
          DriverType = eldStatusMessage.DriverType;
          DrivenDistance = NumericHelper.ToDecimal(eldStatusMessage.DistanceSinceLastValidCoordinates, 0);
          DiagnosticFlag = System.Int32.Parse(eldStatusMessage.DiagnosticFlag);
          MalfunctionFlag = System.Int32.Parse(eldStatusMessage.MalfunctionFlag.ToString());
          Location = eldStatusMessage.Location;
          LocationType = eldStatusMessage.LocationType;
          ELDId = "TODO ??";
          Note = eldStatusMessage.Note;
          ResetType = eldStatusMessage.resetType;
          ELDSequence = System.Int32.Parse(eldStatusMessage.ELDSequenceNumber);
          SignedTimeUTC = MessageHelper.GetUtc(Clock.UtcNow, string.Format("{0} {1}",eldStatusMessage.EventTime.Substring(0,6).Trim(),eldStatusMessage.EventDate));
          OriginalStatus = Status;
          OriginalStatusTime = StatusTime;
        }

        /// <summary>
        /// Reads and parses an SMDP message with the same field mapping and parsing as the
        /// duty-message constructor, so the same parse failures apply.
        /// </summary>
        public ELDDriverLogItem(ELDSmdpMessage eldSmdpMessage)
        {
          DriverID = eldSmdpMessage.DriverId;
          CoDriverID = eldSmdpMessage.CoDriver;
          VehicleID = eldSmdpMessage.VehicleID;
          Status = (StatusCode)System.Int32.Parse(eldSmdpMessage.StatusCode);
          StatusTime = MessageHelper.GetUtc(Clock.UtcNow, string.Format("{1} {0}",eldSmdpMessage.StatusDate,eldSmdpMessage.StatusTime));
          ActiveDriverID = eldSmdpMessage.ActiveDriverId;
          EventOrigin = (EventRecordOrigin)System.Int32.Parse(eldSmdpMessage.EventRecordOrigin);
          EventState = (EventRecordStatus)System.Int32.Parse(eldSmdpMessage.EventRecordStatus);
          RecLock = eldSmdpMessage.RecLock;
          OpMask = eldSmdpMessage.OpMask;
          Latitude = eldSmdpMessage.Latitude;
          Longitude = eldSmdpMessage.Longitude;
          Satellite_HDOP = eldSmdpMessage.Satellites_HDOP;
          OdometerHectometre = NumericHelper.ToDecimal(eldSmdpMessage.OdometerInHectometers, 0);
          EngineHours = (NumericHelper.ToDecimal(eldSmdpMessage.EngineSeconds, 0) / 3600);
          Trailer1 = eldSmdpMessage.Trailer1ID;
          Trailer2 = eldSmdpMessage.Trailer2ID;
          Manifest = eldSmdpMessage.ManifestID;
          Commodity = eldSmdpMessage.Commodity;
          Shipper = eldSmdpMessage.Shipper;
          CurrentStatus = (StatusCode)System.Int32.Parse(System.String.IsNullOrEmpty(eldSmdpMessage.CurrentStatus) ? "0" : eldSmdpMessage.CurrentStatus);
          RestTime = "TODO ??";
          DriverType = eldSmdpMessage.DriverType;
          DrivenDistance = NumericHelper.ToDecimal(eldSmdpMessage.DistanceSinceLastValidCoordinates, 0);
          DiagnosticFlag = System.Int32.Parse(eldSmdpMessage.DiagnosticFlag);
          MalfunctionFlag = System.Int32.Parse(eldSmdpMessage.MalfunctionFlag.ToString());
          Location = eldSmdpMessage.Location;
          LocationType = eldSmdpMessage.LocationType;
          ELDId = "TODO ??";
          Note = eldSmdpMessage.Note;
          ResetType = eldSmdpMessage.resetType;
          ELDSequence = System.Int32.Parse(eldSmdpMessage.ELDSequenceNumber);
          SignedTimeUTC = MessageHelper.GetUtc(Clock.UtcNow, string.Format("{0} {1}",eldSmdpMessage.EventTime.Substring(0,6).Trim(),eldSmdpMessage.EventDate));
          OriginalStatus = Status;
          OriginalStatusTime = StatusTime;
        }

        #endregion

        #region IDriverLogItem Members

        public int ID { get; set; }

        public string DriverID { get; set; }

        public string CoDriverID { get; set; }

        public string VehicleID { get; set; }

        public Cyritro.Service.ELD.StatusCode Status { get; set; }
        
        public DateTime StatusTime { get; set; }

        public EventRecordOrigin EventOrigin { get; set; }

        public EventRecordStatus EventState { get; set; }

        /// <summary>
        /// The state is packed into one integer written as decimal text. Bit 15 is the signed flag,
        /// bits 8-11 hold PrevLastBigDay, bits 4-7 hold LastBigDay and bits 0-3 hold
        /// ReturnHomeDays. For example, signed with 2, 3 and 5 gives 0x8000 + 0x200 + 0x30 + 5 =
        /// 33333.
        /// </summary>
        public string RecLock
        {
          get
          {
            int n = isSigned ? 0x8000 : 0;
            // Each counter fits in four bits. A value above 15 set through the internal properties
            // carries into the neighbouring field when packed.
            n += prevLastBigDay << 8;
            n += lastBigDay << 4;
            n += returnHomeDays;
            return n.ToString();
          }
          set
          {
            // The comparison is against the last string assigned, not against the value the getter
            // would return, so assigning that same string again does not re-parse it.
            if (recLock != value)
            {
              recLock = value;
              // A null or empty value becomes "0", which unpacks to unsigned with all three
              // counters at zero.
              if (string.IsNullOrEmpty(recLock))
              {
                recLock = "0";
              }
              int n = 0;
              if (int.TryParse(recLock, out n))
              {
                // Bits 12-14 are not read. Parsing 33333 sets isSigned and yields 2, 3 and 5 for
                // the three counters.
                isSigned = ((n & 0x8000) > 1);
                prevLastBigDay = (byte)((n & 0x0f00) >> 8);
                lastBigDay = (byte)((n & 0x00f0) >> 4);
                returnHomeDays = (byte)(n & 0x000f);
              }
              else
              {
                // Text that is not an integer clears every part, the same result as an empty
                // value.
                isSigned = false;
                prevLastBigDay = 0;
                lastBigDay = 0;
                returnHomeDays = 0;
              }
            }
          }
        }

        /// <summary>
        /// These internal accessors write the unpacked fields directly. The RecLock getter reflects
        /// the change at once, while the stored recLock string stays as last assigned.
        /// </summary>
        internal bool IsSigned
        {
          get
          {
            return isSigned;
          }
          set
          {
            isSigned = value;
          }
        }

        internal byte PrevLastBigDay
        {
          get
          {
            return prevLastBigDay;
          }
          set
          {
            prevLastBigDay = value;
          }
        }

        internal byte LastBigDay
        {
          get
          {
            return lastBigDay;
          }
          set
          {
            lastBigDay = value;
          }
        }

        internal byte ReturnHomeDays
        {
          get
          {
            return returnHomeDays;
          }
          set
          {
            returnHomeDays = value;
          }
        }

        public string OpMask { get; set; }

        public string Latitude { get; set; }

        /// <summary>
        /// Parses the Latitude text with NumericHelper.ToDecimal, so Latitude must be non-null
        /// because Contains is called on it. Text without a space is parsed whole. With a space,
        /// the substring ends one character before the first space, so "12.55 N" yields "12.5".
        /// </summary>
        public decimal LatitudeDecimal 
        {
          get
          {
            decimal a = 0;
            if (!Latitude.Contains(" "))
            {
              a = Evteza.Misc.NumericHelper.ToDecimal(Latitude,0);
            }
            else
            {
              a = Evteza.Misc.NumericHelper.ToDecimal(Latitude.Substring(0,Latitude.IndexOf(" ")-1),0);
            }
            return a;
          }
        }

        public string Longitude { get; set; }

        /// <summary>
        /// Longitude text is cut and parsed the same way as in LatitudeDecimal.
        /// </summary>
        public decimal LongitudeDecimal
        {
          get
          {
            decimal a = 0;
            if (!Longitude.Contains(" "))
            {
              a = Evteza.Misc.NumericHelper.ToDecimal(Longitude,0);
            }
            else
            {
              a = Evteza.Misc.NumericHelper.ToDecimal(Longitude.Substring(0,Longitude.IndexOf(" ")-1),0);
            }
            return a;
          }
        }

        public string Satellite_HDOP { get; set; }

        public decimal OdometerHectometre { get; set; }

        public decimal EngineHours { get; set; }

        public string Trailer1 { get; set; }

        public string Trailer2 { get; set; }

        public string Manifest { get; set; }

        public string Commodity { get; set; }

        public string Shipper { get; set; }

        public StatusCode CurrentStatus { get; set; }

        public string Timezone { get; set; }

        public string RestTime { get; set; }

        public string ActiveDriverID { get; set; }

        public string DriverType { get; set; }

        public decimal DrivenDistance { get; set; }

        public int DiagnosticFlag { get; set; }

        public int MalfunctionFlag { get; set; }

        private string _location;
        /// <summary>
        /// A location that is exactly one comma reads back as an empty string; any other value,
        /// including null or a longer text starting with a comma, is returned unchanged.
        /// </summary>
        public string Location 
        {
          get
          {
            if (!String.IsNullOrEmpty(_location) && _location.Length == 1 && _location.ToCharArray()[0] == ',')
              return String.Empty;
            return _location; 
          }
          set
          {
            _location = value; 
          }
        }

        public string LocationType { get; set; }

        public string ELDId { get; set; }

        public string Note { get; set; }

        public string ResetType { get; set; }


        #endregion

        #region IDriverLogItem Members

        #region Audit Information

        public DriverLogEditType EditType { get; set; }

        public DateTime EditDate { get; set; }

        public string EditorName { get; set; }

        #endregion

        #endregion

        /// <summary>
        /// A suggested edit is an entry requested by another user, in the change-request state, whose
        /// edit type is EDIT; IsSuggestedAddItem below differs only by requiring ADD.
        /// </summary>
        public bool IsSuggestedEditItem
        {
          get
          {
            return ((this.EventOrigin == EventRecordOrigin.ManualByOtherUser) && (this.EventState == EventRecordStatus.InactiveChangeRequest) && (this.EditType == DriverLogEditType.EDIT));
          }
        }

        public bool IsSuggestedAddItem
        {
          get
          {
            return ((this.EventOrigin == EventRecordOrigin.ManualByOtherUser) && (this.EventState == EventRecordStatus.InactiveChangeRequest) && (this.EditType == DriverLogEditType.ADD));
          }
        }

        /// <summary>
        /// Personal-use and yard-move on/off codes are not duty statuses; every other status code
        /// returns true.
        /// </summary>
        public bool IsDutyStatus
        {
          get
          {
            switch (Status)
            {
              case StatusCode.PersonalUseOn:
              case StatusCode.PersonalUseOff:
              case StatusCode.YardMoveOn:
              case StatusCode.YardMoveOff:
                  return false;
              default:
                  break;
            }
            return true;
          }
        }

        public StatusCode OriginalStatus { get; set; }

        public DateTime OriginalStatusTime { get; set; }

        public int ELDSequence { get; set; }

        public DateTime SignedTimeUTC { get; set; }

        #region IEquatable<IDriverLogItem> Members

        /// <summary>
        /// Compares status, time, audit fields, notes, trailers, shipment fields, distances, engine
        /// hours, origin, state and driver. ID, VehicleID, CoDriverID, RecLock and ELDSequence are
        /// not compared, so entries that differ only in those are equal. Comparison stops at the
        /// first mismatch.
        /// </summary>
        public bool Equals(IEldDriverLogItem other)
        {
          if (Status != other.Status)
            return false;
          if (StatusTime != other.StatusTime)
            return false;
          // EditorName, EditDate and EditType are not on the interface, so they are read through a
          // cast to ELDDriverLogItem; other is expected to be this concrete type.
          if (EditorName != (other as ELDDriverLogItem).EditorName)
            return false;
          if (EditDate != (other as ELDDriverLogItem).EditDate)
            return false;
          if (Location != other.Location && LatitudeDecimal == other.LatitudeDecimal && LongitudeDecimal == other.LongitudeDecimal)
            return false;
          if (Note != other.Note)
            return false;
          if (Trailer1 != other.Trailer1)
            return false;
          if (Trailer2 != other.Trailer2)
            return false;
          if (Manifest != other.Manifest)
            return false;
          if (Commodity != other.Commodity)
            return false;
          if (Shipper != other.Shipper)
            return false;
          if (DrivenDistance != other.DrivenDistance)
            return false;
          if (OdometerHectometre != other.OdometerHectometre)
            return false;
          if (EventOrigin != other.EventOrigin)
            return false;
          if (EventState != other.EventState)
            return false;
          if (EngineHours != other.EngineHours)
            return false;
          if (EditType != (other as ELDDriverLogItem).EditType)
            return false;
          if (DriverID != other.DriverID)
            return false;
          return true;
        }

        #endregion

        /// <summary>
        /// Produces the ID, status time as day-month-year and hour-minute-second without
        /// separators, status and driver, each separated by semicolons.
        /// </summary>
        public override string ToString()
        {
          return string.Format("[{0}][{1:ddMMyyyy HHmmss}]; {2}; {3};",ID,StatusTime,Status,DriverID);
        }

        /// <summary>
        /// Only status, driver, coordinates and op mask are carried into the new duty message; the
        /// third constructor argument is given an empty string, and every other message field is
        /// left as that constructor sets it.
        /// </summary>
        public ELDDriverDutyMessage GetDriverStatusMessage()
        {
          ELDDriverDutyMessage a = new ELDDriverDutyMessage(this.Status,this.DriverID,"");
          a.Latitude = this.Latitude.ToString();
          a.Longitude = this.Longitude.ToString();
          a.OpMask = this.OpMask;
          return a;
        }
    }

}
