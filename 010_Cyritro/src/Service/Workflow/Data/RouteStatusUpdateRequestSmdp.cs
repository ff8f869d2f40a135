/*
 * Request to change a route instance's event status; the constructor stamps the RouteStatusUpdate
 * message type.
 */
using ProtoBuf;
using System;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class RouteStatusUpdateRequestSmdp : RequestSmdp
    {
        public RouteStatusUpdateRequestSmdp()
            : base(MessageTypeSmdp.RouteStatusUpdate)
        {
        }

        [ProtoMember(1)]
        public Guid RouteInstanceID { get; set; }

        [ProtoMember(2)]
        public EventStatus EventStatus { get; set; }
    }
}
