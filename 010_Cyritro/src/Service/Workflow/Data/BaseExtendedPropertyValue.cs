/*
 * Holds a captured signature as an extended property value that can be serialized with protobuf.
 * The subtype is registered on the abstract base, so a field declared as the base type can carry a
 * signature. SnapSigDataBytes stores the data and sets both the actual and the displayed time pair
 * from one clock reading. SnapEditedTime later moves only the displayed pair. IsValid needs the
 * data plus both timestamps set.
 */
using System;
using ProtoBuf;

namespace Cyritro.Service.Workflow.Data
{
    /// <summary>
    /// Tag 100 is the subtype's key on the wire, so it must stay stable and must not clash with
    /// member tags.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(SignatureExtendedPropertyValue))]
    public abstract class BaseExtendedPropertyValue
    {
        public abstract bool IsValid { get; }
    }

    [ProtoContract]
    public class SignatureExtendedPropertyValue : BaseExtendedPropertyValue
    {
        [ProtoMember(1)]
        public string SignatureDataBytes { get; set; }

        [ProtoMember(2)]
        public DateTime SignatureDateTime { get; set; }

        [ProtoMember(3)]
        public TimeSpan SignatureDateTimeOffset { get; set; }

        // only set this at time of device signature
        [ProtoMember(4)]
        public DateTime ActualSignatureDateTime { get; set; } // real clock local sig time

        [ProtoMember(5)]
        public TimeSpan ActualSignatureDateTimeOffset { get; set; } // real offset when signed

        public void SnapSigDataBytes(string sigDataBytes) // set the value of the real clock local sig time
        {
            SignatureDataBytes = sigDataBytes;
            // Read the clock once and copy it into the displayed pair, so both pairs start equal,
            // with the offset taken for that same instant.
            ActualSignatureDateTime = Clock.Now;
            ActualSignatureDateTimeOffset = TimeZoneInfo.Local.GetUtcOffset(ActualSignatureDateTime);
            SignatureDateTime = ActualSignatureDateTime;
            SignatureDateTimeOffset = ActualSignatureDateTimeOffset;
        }

        public void SnapEditedTime(DateTime now)
        {
            // The actual pair is left alone, so after an edit the displayed time can differ from
            // the device signing time.
            SignatureDateTime = now;
            SignatureDateTimeOffset = TimeZoneInfo.Local.GetUtcOffset(now);
        }

        public override bool IsValid
        {
            get
            {
                // A DateTime that was never set equals DateTime.MinValue, so a signature whose
                // timestamps were never snapped is invalid even when it has data.
                return !string.IsNullOrEmpty(SignatureDataBytes)
                && ActualSignatureDateTime > DateTime.MinValue
                && SignatureDateTime > DateTime.MinValue;
            }
        }
    }
}
