/*
 * Protobuf contract for one planned stop: its id and type, display text, an optional fence radius
 * and coordinates, and planned arrival and departure times. It also holds its tasks and a feature
 * type. Coordinates are decimal here but double in EventMessageSmdp.
 */
using ProtoBuf;
using System;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class StopSmdp
    {
        [ProtoMember(1)]
        public long StopId;

        [ProtoMember(2)]
        public long StopTypeId;

        [ProtoMember(3)]
        public string DisplayName;

        [ProtoMember(4)]
        public string Location;

        [ProtoMember(5)]
        public Int16? FenceRadiusMeters;

        [ProtoMember(6)]
        public decimal? Latitude;

        [ProtoMember(7)]
        public decimal? Longitude;

        [ProtoMember(8)]
        public DateTime? PlannedArrivalDateTimeLocal;

        [ProtoMember(9)]
        public DateTime? PlannedDepartureDateTimeLocal;

        [ProtoMember(10)]
        public TaskSmdp[] Tasks;

        [ProtoMember(11)]
        public FeatureTypeSmdp FeatureType;
    }
}
