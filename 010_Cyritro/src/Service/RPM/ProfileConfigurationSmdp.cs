/*
 * Declares the protobuf contracts for a pushed profile configuration, made up of fleet, stop-type
 * and task-type arrays. DataManager accepts a push only when all three arrays are present.
 * ProtoMember numbers are the wire tags, so renumbering them breaks compatibility with already
 * encoded data.
 */
using ProtoBuf;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class ProfileConfigurationSmdp
    {
        [ProtoMember(1)]
        public FleetConfigurationSmdp[] FleetConfigurationSmdp;

        [ProtoMember(2)]
        public StopConfigurationSmdp[] StopsConfiguration;

        [ProtoMember(3)]
        public TaskConfigurationSmdp[] TasksConfiguration;
    }

    [ProtoContract]
    public class StopConfigurationSmdp
    {
        [ProtoMember(1)]
        public StopTypeSmdp StopType;
    }

    [ProtoContract]
    public class FleetConfigurationSmdp
    {
        [ProtoMember(1)]
        public TrackStopsBySmdp TrackStopBy;
    }

    [ProtoContract]
    public class StopTypeSmdp
    {
        [ProtoMember(1)]
        public long StopTypeId;

        [ProtoMember(2)]
        public string DisplayLabel;
    }

    [ProtoContract]
    public class TaskConfigurationSmdp
    {
        [ProtoMember(1)]
        public TaskTypeSmdp TaskType;
    }
}
