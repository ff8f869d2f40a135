/*
 * Defines the route search message pair: a request carrying a route name, and a response returning
 * matching route header summaries together with the searched name. The response and the route
 * assignment message share RouteHeaderSmdp.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class RouteSearchRequestSmdp : RequestSmdp
    {
        /// <summary>
        /// The base constructor stamps the message type, so callers only supply the route name.
        /// </summary>
        public RouteSearchRequestSmdp(string route)
            : base(MessageTypeSmdp.RouteSearch)
        {
            RouteName = route;
        }

        [ProtoMember(1)]
        public string RouteName { get; set; }
    }

    [ProtoContract]
    public class RouteHeaderSmdp
    {
        [ProtoMember(1)]
        public Guid RouteInstanceID { get; set; }

        [ProtoMember(2)]
        public string CompositeId { get; set; }

        [ProtoMember(3)]
        public string RouteId1 { get; set; }

        [ProtoMember(4)]
        public string RouteId2 { get; set; }

        [ProtoMember(5)]
        public string RouteId3 { get; set; }

        [ProtoMember(6)]
        public string RouteId4 { get; set; }

        [ProtoMember(7)]
        public string RouteDisplayName { get; set; }

        [ProtoMember(8)]
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// protobuf-net treats None as the default here, so a None status is left off the wire and
        /// a missing field reads back as None.
        /// </summary>
        [ProtoMember(9)]
        [DefaultValue(EventStatus.None)]
        public EventStatus EventStatus { get; set; }

        [ProtoMember(10)]
        public Guid WorkflowID { get; set; }

        [ProtoMember(11)]
        public Guid WorkflowDefinitionID { get; set; }

        /// <summary>
        /// Kept as a separate TimeSpan beside StartDateTime (tag 8), because DateTime alone does
        /// not carry the UTC offset.
        /// </summary>
        [ProtoMember(12)]
        public TimeSpan StartDateTimeOffset { get; set; }
    }

    [ProtoContract]
    public class RouteSearchResponseSmdp : ResponseSmdp
    {
        [ProtoMember(1)]
        public RouteHeaderSmdp[] Routes { get; set; }

        /// <summary>
        /// Carries the name that was searched, so a response can be matched to its request.
        /// </summary>
        [ProtoMember(2)]
        public string RouteName { get; set; }
    }
}
