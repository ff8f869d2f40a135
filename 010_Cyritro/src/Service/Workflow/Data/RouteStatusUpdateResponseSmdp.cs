/*
 * Response naming the route instance and the event status that resulted from a status update.
 */
using ProtoBuf;
using System;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class RouteStatusUpdateResponseSmdp : ResponseSmdp
    {
        [ProtoMember(1)]
        public Guid RouteInstanceID { get; set; }

        [ProtoMember(2)]
        public EventStatus EventStatus { get; set; }
    }

}
