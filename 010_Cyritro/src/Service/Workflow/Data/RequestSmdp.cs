/*
 * Base message for requests sent to the workflow service, serialized with protobuf-net. Each
 * subtype registered by ProtoInclude is written as a nested message under its tag, so these tags
 * and the member numbers must stay fixed for both ends to agree. Constructing any request records
 * the current time, the local UTC offset and a GPS position.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using Cyritro.RPM.Common;
using Evteza.Misc;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    [ProtoInclude(100, typeof(RouteSearchRequestSmdp))]
    [ProtoInclude(101, typeof(RouteStatusUpdateRequestSmdp))]
    [ProtoInclude(102, typeof(WorkflowOwnerSettingRequestSmdp))]
    [ProtoInclude(104, typeof(WorkflowSettingRequestSmdp))]
    [ProtoInclude(105, typeof(WorkflowInstanceActivityRequestSmdp))]
    public class RequestSmdp
    {
        [ProtoMember(1)]
        [DefaultValue(MessageTypeSmdp.None)]
        public MessageTypeSmdp MessageType { get; set; }

        [ProtoMember(2)]
        public DateTime ActivityDateTime { get; set; }

        [ProtoMember(3)]
        public decimal Latitude { get; set; }

        [ProtoMember(4)]
        public decimal Longitude { get; set; }

        [ProtoMember(5)]
        public TimeSpan ActivityDateTimeOffset { get; set; }

        public RequestSmdp(MessageTypeSmdp messageTypeSmdp)
        {
            MessageType = messageTypeSmdp;
            ActivityDateTime = Clock.Now;
            // The offset is taken for that exact instant, so it reflects any daylight saving in
            // effect at ActivityDateTime.
            ActivityDateTimeOffset = TimeZoneInfo.Local.GetUtcOffset(ActivityDateTime);
            // Both coordinates start at 0, so a coordinate the helper does not set is sent as 0.
            double latitude = 0, longitude = 0;
            LocationHelper.GetGpsLocation(ref latitude, ref longitude);
            Latitude = Convert.ToDecimal(latitude);
            Longitude = Convert.ToDecimal(longitude);
        }
    }
}
