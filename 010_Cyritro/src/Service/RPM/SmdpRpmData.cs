/*
 * Protobuf contracts for task types and for the driver login request and response. The member
 * numbers fix the wire layout of each field.
 */
using System;
using ProtoBuf;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class TaskTypeSmdp
    {
        /// <summary>
        /// Widened to Int64 when RouteConfig keys its task-type dictionary.
        /// </summary>
        [ProtoMember(1)]
        public Int32 TaskTypeId;
        [ProtoMember(2)]
        public String SubjectLabel;
        [ProtoMember(3)]
        public String TimeLabel;
        [ProtoMember(4)]
        public TaskStatusSmdp[] TaskStatuses;
        /// <summary>
        /// Stays "Pickup" when read data omits field 5, since the initializer runs when the object
        /// is created.
        /// </summary>
        [ProtoMember(5)]
        public String PlannedValueLabel = "Pickup";
    }

    
    [ProtoContract]
    public class LoginRequestSmdp
    {
        [ProtoMember(1)]
        public String DriverPIN;
        [ProtoMember(2)]
        public String AttendantPIN;
        [ProtoMember(3)]
        public String[] RouteDisplayNames;
        [ProtoMember(4)]
        public DateTime LocalDate;
    }

    [ProtoContract]
    public class LoginResponseSmdp
    {
        [ProtoMember(1)]
        public String DriverName;
        [ProtoMember(2)]
        public Boolean Authorized;
        [ProtoMember(3)]
        public Boolean Authenticated;
        [ProtoMember(4)]
        public String ErrorMessage;
        [ProtoMember(5)]
        public RouteSmdp[] Routes;
    }
}
