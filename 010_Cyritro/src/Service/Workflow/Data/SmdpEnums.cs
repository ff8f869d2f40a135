/*
 * Defines the enums exchanged as data contracts for routes, stops, tasks, events and attributes.
 * Each member carries [EnumMember] without a Value, so the data contract serializer writes the
 * member name, not the number. Renaming a member changes the text on the wire, while reordering
 * members shifts the integers seen by any code that casts them. Several enums are backed by byte
 * or short, which caps their values at 255 or 32767.
 */
using System;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace Cyritro.Service.Workflow.Data
{
    [DataContract]
    public enum MessageTypeSmdp : byte
    {
        [EnumMember]
        None,
        [EnumMember]
        RouteSearch,
        [EnumMember]
        RouteStatusUpdate,
        [EnumMember]
        WorkflowOwnerSetting,
        [EnumMember]
        WorkflowInstance,
        [EnumMember]
        WorkflowSetting,
        [EnumMember]
        WorkflowInstanceActivity,
        [EnumMember]
        RouteAssignment,
        [EnumMember]
        RouteCanceled,
        [EnumMember]
        RouteUnAssignment
    }

    [DataContract]
    public enum ResponseCodeSmdp
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Success = 200,
        [EnumMember]
        Error = 500
    }

    [DataContract]
    public enum ErrorCodeSmdp
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        RouteNotFound,
        [EnumMember]
        InvalidRouteStatusChange,
        [EnumMember]
        RouteAlreadyAccepted,
        [EnumMember]
        RouteSearchShorterThanAllowed,
        [EnumMember]
        WorkflowInstanceConvertToSmdpFailed,
        [EnumMember]
        StopInstanceUpdateFailed,
        [EnumMember]
        RouteCancelled
    }

    [DataContract]
    public enum AttributeDataType : byte
    {
        [EnumMember]
        None,
        [EnumMember]
        Alphanumeric,
        [EnumMember]
        Date,
        [EnumMember]
        Time,
        [EnumMember]
        Numeric,
        [EnumMember]
        Geolocation,
        [EnumMember]
        Address,
        [EnumMember]
        Guid,
        [EnumMember]
        Timezone,
        [EnumMember]
        DateTime,
        [EnumMember]
        Signature,
        [EnumMember]
        Boolean,
        [EnumMember]
        Email,
        [EnumMember]
        LimitedText,
        [EnumMember]
        Currency,
        [EnumMember]
        AttributeMeasurement,
        [EnumMember]
        DRIVER,
        [EnumMember]
        USERDEFINEDOBJECT,
        [EnumMember]
        TEXTAREA
    }

    [DataContract]
    public enum WorkflowObjectType : byte
    {
        [EnumMember]
        None,
        [EnumMember]
        Route,
        [EnumMember]
        Stop,
        [EnumMember]
        Job,
        [EnumMember]
        Task
    }

    [DataContract]
    public enum TaskType : byte
    {
        [EnumMember]
        None,
        [EnumMember]
        Manual,
        [EnumMember]
        Automatic,
        [EnumMember]
        Silent,
        [EnumMember]
        Exception,
        [EnumMember]
        AutomaticReadOnly
    }

    [DataContract]
    public enum StopDetectionOption : short
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Manual = 1,
        [EnumMember]
        Automatic = 2,
    }

    [DataContract]
    public enum RouteSettingAssignmentType : short
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        DriverSubscribesToRoutes = 1,
        [EnumMember]
        RoutesAssignedByDispatcher = 2
    }

    [DataContract]
    public enum WorkflowDynamicState : byte
    {
        [EnumMember]
        None,
        [EnumMember]
        RouteStartDatetime,
        [EnumMember]
        RouteEndDatetime,
        [EnumMember]
        StopArrivalDatetime,
        [EnumMember]
        StopDepartureDatetime
    }

    [DataContract]
    public enum EventStatus : byte
    {
        [EnumMember]
        None,
        [EnumMember]
        RoutePlanned,
        [EnumMember]
        RouteAssigned,
        [EnumMember]
        RouteAccepted,
        [EnumMember]
        RouteRejected,
        [EnumMember]
        RouteActivated,
        [EnumMember]
        RouteStarted,
        [EnumMember]
        RouteAbandoned,
        [EnumMember]
        RouteComplete,
        [EnumMember]
        RouteCanceled,
        /// <summary>
        /// The explicit 11 leaves 10 unnamed, and the members that follow count up from it, from
        /// StopArrivalAuto at 12 to WorkCompleted at 40. A cast from 10 gives a value that
        /// Enum.IsDefined rejects.
        /// </summary>
        [EnumMember]
        StopArrivalManual = 11,
        [EnumMember]
        StopArrivalAuto,
        [EnumMember]
        StopDepartureManual,
        [EnumMember]
        StopDepartureAuto,
        [EnumMember]
        StopBoundaryExit,
        [EnumMember]
        StopBoundaryEntry,
        [EnumMember]
        StopOutOfBoundary,
        [EnumMember]
        TaskCompleteManual,
        [EnumMember]
        TaskIncompleteManual,
        [EnumMember]
        TaskCompleteAuto,
        [EnumMember]
        TaskIncompleteAuto,
        [EnumMember]
        RouteUnAssigned,
        [EnumMember]
        TaskSaveDraft,
        /// <summary>
        /// ArrivedEarly is 24 here but 26 in RpmEventTypeEnumSmdp. A direct cast of 24 into that
        /// enum lands on DepartStopAuto, so converting between the two has to go by name or an
        /// explicit mapping.
        /// </summary>
        [EnumMember]
        ArrivedEarly,
        [EnumMember]
        ArrivedLate,
        [EnumMember]
        DepartedEarly,
        [EnumMember]
        DepartedLate,
        [EnumMember]
        BackToNormalFromEarlyArrival,
        [EnumMember]
        BackToNormalFromEarlyDeparture,
        [EnumMember]
        ApRequested,
        [EnumMember]
        ApApproved,
        [EnumMember]
        ApDenied,
        [EnumMember]
        Reasigned,
        [EnumMember]
        AvailableToLoad,
        [EnumMember]
        Loading,
        [EnumMember]
        LoadCompleted,
        [EnumMember]
        AvailableToUnload,
        [EnumMember]
        Unloading,
        [EnumMember]
        UnloadCompleted,
        [EnumMember]
        WorkCompleted
    }

    [DataContract]
    public enum TriggerCriteriaOperator : byte
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Equals,
        [EnumMember]
        GreaterThan,
        [EnumMember]
        LessThan
    }

    [DataContract]
    public enum AttributeUnitType : byte
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Distance,
        [EnumMember]
        Time,
        [EnumMember]
        Weight,
        [EnumMember]
        Quantity,
        [EnumMember]
        Volume
    }

    [DataContract]
    public enum AttributeUnit : byte
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Meter,
        [EnumMember]
        Kilometer,
        [EnumMember]
        Centimeter,
        [EnumMember]
        Millimeter,
        [EnumMember]
        Gram,
        [EnumMember]
        Kilogram,
        [EnumMember]
        Liter,
        [EnumMember]
        Milliliters,
        [EnumMember]
        Foot,
        [EnumMember]
        Yard,
        [EnumMember]
        Mile,
        [EnumMember]
        Inch,
        [EnumMember]
        Ounce,
        [EnumMember]
        Pound,
        [EnumMember]
        Second,
        [EnumMember]
        Minute,
        [EnumMember]
        Hour,
        [EnumMember]
        Day,
        [EnumMember]
        Week,
        [EnumMember]
        Month,
        [EnumMember]
        Year
    }

    [DataContract]
    public enum ActionFieldType : byte
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Button,
        [EnumMember]
        Label,
        [EnumMember]
        Dropdown,
        [EnumMember]
        Textbox,
        [EnumMember]
        Signature,
        [EnumMember]
        Checkbox
    }

    [DataContract]
    public enum ActionFieldDisplayPosition : byte
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Header,
        [EnumMember]
        Body,
        [EnumMember]
        Footer,
        [EnumMember]
        BOTH
    }

    [DataContract]
    public enum ExtendedPropertyType : byte
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Signature,
        [EnumMember]
        IsLockable
    }

    [DataContract]
    public enum WorkflowDefaultStateOccurrence : byte
    {
        [EnumMember]
        None,
        [EnumMember]
        First,
        [EnumMember]
        Latest
    }
}
