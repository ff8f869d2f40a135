/*
 * Defines rider status and absence reasons, plus RPM enums marked for protobuf-net: event types,
 * reason codes, route statuses, stop tracking modes and feature types. In the protobuf-marked
 * enums the ProtoMember number and the enum value are set separately. For example, RouteStarted
 * carries ProtoMember(2) but has the value 20, so both must be chosen when a member is added.
 */
using Cyritro.Data;
using ProtoBuf;
using System.Diagnostics.CodeAnalysis;

namespace Cyritro.Service.RPM
{
    /// <summary>
    /// Values are implicit, so Absent is 0 and is the default of an unset field.
    /// </summary>
    public enum StudentStatus
    {
        Absent,
        Riding,
        DropOff
    }

    public enum AbsentReason
    {
        Unknown,
        Sick,
        Holiday
    }

    [ProtoContract]
    public enum RpmEventTypeEnumSmdp
    {
        /// <summary>
        /// Values jump from 0 to the range 20 through 35, while member numbers run 1 through 17 in
        /// declaration order.
        /// </summary>
        [ProtoMember(1)] None = 0,
        [ProtoMember(2)] RouteStarted = 20,
        [ProtoMember(3)] ArriveStopAuto = 21,
        [ProtoMember(4)] ArriveStopManual = 22,
        [ProtoMember(5)] DepartStopManual = 23,
        [ProtoMember(6)] DepartStopAuto = 24,
        [ProtoMember(7)] RouteFinished = 25,
        [ProtoMember(8)] ArrivedEarly = 26,
        [ProtoMember(9)] ArrivedLate = 27,
        [ProtoMember(10)] DepartedEarly = 28,
        [ProtoMember(11)] DepartedLate = 29,
        [ProtoMember(12)] OverStayed = 30,
        [ProtoMember(13)] MissedStop = 31,
        [ProtoMember(14)] StopOutOfSequence = 32,
        [ProtoMember(15)] RouteCancelled = 33,
        [ProtoMember(16)] EquipmentConfirmed = 34,
        [ProtoMember(17)] StatusSet = 35
    }

    [ProtoContract]
    public enum RpmReasonCodeSmdp
    {
        [ProtoMember(1)] None = 0,
        [ProtoMember(2)] NewData = 1,
        [ProtoMember(3)] RouteDataIncluded = 2,
        [ProtoMember(4)] RouteNotChanged = 3,
        [ProtoMember(5)] RouteNotValid = 4,
        [ProtoMember(6)] RouteTaken = 5,
        [ProtoMember(7)] RouteValid = 6,
        [ProtoMember(8)] RouteAssigned = 7,
        [ProtoMember(9)] RouteUpdated = 8
    };

    [ProtoContract]
    public enum RpmRouteStatusEnumSmdp
    {
        [ProtoMember(1)] None = 0,
        [ProtoMember(2)] RouteCancelled = 1,
        [ProtoMember(3)] RouteAssigned = 2,
        [ProtoMember(4)] RouteUnassigned = 3,
        [ProtoMember(5)] RouteUpdated = 4
    }

    [ProtoContract]
    public enum TrackStopsBySmdp
    {
        [ProtoMember(1)] UserAction = 1,
        [ProtoMember(2)] EnterExitLocation = 2
    }


    [ProtoContract]
    public enum FeatureTypeSmdp
    {
        [ProtoMember(1)] OriginalRpm,
        [ProtoMember(2)] GeneralEd,
        [ProtoMember(3)] MsgFormInput,
    };
}
