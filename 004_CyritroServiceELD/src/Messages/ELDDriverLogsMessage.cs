/*
 * Converts driver log records between the server's HS wire form and ELDDriverLogItem. A received
 * SmdpMessage is first parsed into an ELDSmdpMessage, from which the base class and the private
 * constructor fill the item. An existing item is instead copied property by property. Send goes
 * the other way: it rebuilds an ELDSmdpMessage from this object's properties and sends it.
 */
using System;
using Evteza.Misc;
using Evteza.Text.Smdp;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// A driver log record exchanged with the server: one received in a log download, an
    /// unassigned record or a suggested edit, or one of the driver's own edits to be sent. It
    /// carries the edit details and the status and time of the record it replaces.
    /// </summary>
    public class ELDDriverLogsMessage : ELDDriverLogItem
    {
        public ELDDriverLogsMessage(SmdpMessage smdp)
            : this(new ELDSmdpMessage(smdp))
        {
        }

        ELDDriverLogsMessage(ELDSmdpMessage record)
            : base(record)
        {
            // A missing or non-numeric edit type field falls back to 0 before the cast to
            // DriverLogEditType.
            EditType = (DriverLogEditType)NumericHelper.ToDecimal(record.EditType, 0);
            EditorName = record.EditorName;
            // The base class filled CurrentStatus from the record; a value that is not a defined
            // StatusCode is replaced by the record's own Status.
            if (!Enum.IsDefined(typeof(StatusCode), CurrentStatus))
            {
                CurrentStatus = Status;
            }
            if (EditType != DriverLogEditType.NONE)
            {
                // The edit date is the time of receipt, not a value carried in the message.
                EditDate = Clock.UtcNow;
            }
            // OriginalStatusTimeUTC is MinValue when either the original date or time field is
            // empty, so the original status is only taken along with its time.
            if (record.OriginalStatusTimeUTC != DateTime.MinValue)
            {
                OriginalStatus = (StatusCode)NumericHelper.ToDecimal(record.OriginalStatus, 0);
                OriginalStatusTime = record.OriginalStatusTimeUTC;
            }
        }

        /// <summary>
        /// Every stored property is copied because Send reads this object, not the item; a property
        /// left out here would go out with its default value.
        /// </summary>
        public ELDDriverLogsMessage(ELDDriverLogItem item)
            : base(item.ID, item.DriverID)
        {
            CoDriverID = item.CoDriverID;
            VehicleID = item.VehicleID;
            Status = item.Status;
            StatusTime = item.StatusTime;
            EventOrigin = item.EventOrigin;
            EventState = item.EventState;
            RecLock = item.RecLock;
            OpMask = item.OpMask;
            Latitude = item.Latitude;
            Longitude = item.Longitude;
            Satellite_HDOP = item.Satellite_HDOP;
            OdometerHectometre = item.OdometerHectometre;
            EngineHours = item.EngineHours;
            Trailer1 = item.Trailer1;
            Trailer2 = item.Trailer2;
            Manifest = item.Manifest;
            Commodity = item.Commodity;
            Shipper = item.Shipper;
            CurrentStatus = item.CurrentStatus;
            Timezone = item.Timezone;
            RestTime = item.RestTime;
            ActiveDriverID = item.ActiveDriverID;
            DriverType = item.DriverType;
            DrivenDistance = item.DrivenDistance;
            DiagnosticFlag = item.DiagnosticFlag;
            MalfunctionFlag = item.MalfunctionFlag;
            Location = item.Location;
            LocationType = item.LocationType;
            ELDId = item.ELDId;
            Note = item.Note;
            ResetType = item.ResetType;
            EditType = item.EditType;
            EditDate = item.EditDate;
            EditorName = item.EditorName;
            OriginalStatus = item.OriginalStatus;
            OriginalStatusTime = item.OriginalStatusTime;
            ELDSequence = item.ELDSequence;
            SignedTimeUTC = item.SignedTimeUTC;
        }

        public SmdpOutMessage Send()
        {
            // The ELDSmdpMessage constructor re-encodes the properties as text: enums as integers,
            // hectometres as metres, engine hours as whole seconds.
            return new ELDSmdpMessage(this).Send();
        }
    }
}
