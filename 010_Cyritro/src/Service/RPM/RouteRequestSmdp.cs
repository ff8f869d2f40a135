/*
 * Declares protobuf contracts for requesting full routes by display name and for the server's
 * answer. Each RouteResponseInfoSmdp can carry the route, an error, and a route id. ErrorInfoSmdp
 * here is also used by the header response. MnavId is a string in this request but a long in
 * RouteHeaderRequestSmdp. DataManager saves RoutesResponses to a file and turns it into cached
 * routes.
 */
using ProtoBuf;
using System;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class RouteRequestSmdp
    {
        [ProtoMember(1)]
        public string MnavId;
        [ProtoMember(2)]
        public RouteRequestInfoSmdp[] RouteRequests;
        [ProtoMember(3)]
        public DateTime LocalDateTime;
    }

    [ProtoContract]
    public class RouteRequestInfoSmdp
    {
        [ProtoMember(1)]
        public string RouteDisplayName;

        [ProtoMember(2)]
        public bool? IsNoVersionCheck;
    }

    [ProtoContract]
    public class ErrorInfoSmdp
    {
        [ProtoMember(1)]
        public string ErrorMessage;

        [ProtoMember(2)]
        public RpmReasonCodeSmdp? ReasonCode;
    }

    [ProtoContract]
    public class RouteResponseSmdp
    {
        [ProtoMember(1)]
        public RouteResponseInfoSmdp[] RoutesResponses;
    }

    [ProtoContract]
    public class RouteResponseInfoSmdp
    {
        [ProtoMember(1)]
        public RouteSmdp Route;

        [ProtoMember(2)]
        public ErrorInfoSmdp ErrorInfo;

        [ProtoMember(3)]
        public long? RouteId;
    }
}
