/*
 * Declares protobuf contracts for asking the server about routes by display name and for its
 * reply. The reply holds one RouteHeaderInfoSmdp per route, which pairs the name with optional
 * error details. DataManager rejects a header response whose RouteHeaderResponses array is null.
 */
using ProtoBuf;
using System;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class RouteHeaderRequestSmdp
    {
        [ProtoMember(1)]
        public long MnavId;
        [ProtoMember(2)]
        public string AttendantPIN;
        [ProtoMember(3)]
        public string[] RouteDisplayNames;
        [ProtoMember(4)]
        public DateTime DateTimeLocal;
        [ProtoMember(5)]
        public TimeSpan LocalOffset;
    }

    [ProtoContract]
    public class RouteHeaderResponseSmdp
    {
        [ProtoMember(1)]
        public RouteHeaderInfoSmdp[] RouteHeaderResponses;
    }

    [ProtoContract]
    public class RouteHeaderInfoSmdp
    {
        [ProtoMember(1)]
        public string RouteDisplayName;

        [ProtoMember(2)]
        public ErrorInfoSmdp ErrorInfo;
    }
}
