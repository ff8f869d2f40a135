/*
 * Models a route instance as a tree: the route holds stop instances, each stop holds task
 * instances, and every level has its own attribute list. The three attribute types derive from one
 * abstract base that has typed nullable value slots, and DataType tells a reader which slot is
 * meant. ProtoInclude tags on the base let protobuf-net keep the concrete subtype on the wire.
 * Stops and tasks carry a TaskID and a Sequence alongside their own time and offset.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class RouteInstanceSmdp
    {
        [ProtoMember(1)]
        public Guid RouteInstanceID { get; set; }

        [ProtoMember(2)]
        public DateTime StartDateTime { get; set; }

        [ProtoMember(3)]
        public TimeSpan StartDateTimeOffset { get; set; }

        [ProtoMember(4)]
        public string CompositeId { get; set; }

        /// <summary>
        /// With DefaultValue None, protobuf-net omits a None status when writing and fills None
        /// when the field is missing.
        /// </summary>
        [ProtoMember(5)]
        [DefaultValue(EventStatus.None)]
        public EventStatus EventStatus { get; set; }

        [ProtoMember(6)]
        public List<RouteInstanceAttributeSmdp> RouteInstanceAttributeSmdps { get; set; }

        [ProtoMember(7)]
        public List<StopInstanceSmdp> StopInstanceSmdps { get; set; }
    }

    [ProtoContract]
    public class StopInstanceSmdp
    {
        [ProtoMember(1)]
        public Guid StopInstanceID { get; set; }

        [ProtoMember(2)]
        public DateTime StopArrivalDateTime { get; set; }
        
        [ProtoMember(3)]
        public TimeSpan StopArrivalDateTimeOffset { get; set; }

        [ProtoMember(4)]
        public List<StopInstanceAttributeSmdp> StopInstanceAttributeSmdps { get; set; }

        [ProtoMember(5)]
        public List<TaskInstanceSmdp> TaskInstanceSmdps { get; set; }

        /// <summary>
        /// Links the stop to a task definition, separate from the task instances it contains.
        /// </summary>
        [ProtoMember(6)]
        public Guid TaskID { get; set; }

        /// <summary>
        /// A short, so a sequence number is limited to 32767.
        /// </summary>
        [ProtoMember(7)]
        public short Sequence { get; set; }
    }

    [ProtoContract]
    public class TaskInstanceSmdp
    {
        [ProtoMember(1)]
        public Guid TaskInstanceID { get; set; }

        [ProtoMember(2)]
        public DateTime TaskStartDateTime { get; set; }

        [ProtoMember(3)]
        public TimeSpan TaskStartDateTimeOffset { get; set; }

        [ProtoMember(4)]
        public List<TaskInstanceAttributeSmdp> TaskInstanceAttributeSmdps { get; set; }

        [ProtoMember(5)]
        public Guid TaskID { get; set; }

        [ProtoMember(6)]
        public short Sequence { get; set; }
    }

    /// <summary>
    /// Tags 100 to 102 select the concrete subtype when reading; they must stay unchanged and must
    /// not reuse member tags 1 to 9, or stored data would read back as the wrong type.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(RouteInstanceAttributeSmdp))]
    [ProtoInclude(101, typeof(StopInstanceAttributeSmdp))]
    [ProtoInclude(102, typeof(TaskInstanceAttributeSmdp))]
    public abstract class BaseInstanceAttributeSmdp
    {
        [ProtoMember(1)]
        public Guid AttributeID { get; set; }

        /// <summary>
        /// Tells which nullable slot below holds the value; for example, a geolocation attribute
        /// uses LatValue and LongValue.
        /// </summary>
        [ProtoMember(2)]
        public AttributeDataType DataType { get; set; }

        [ProtoMember(3)]
        public double? NumericValue { get; set; }

        [ProtoMember(4)]
        public string StringValue { get; set; }

        [ProtoMember(5)]
        public DateTime? DateTimeValue { get; set; }

        /// <summary>
        /// Decimal keeps the coordinates exact; WorkflowStop casts them to double.
        /// </summary>
        [ProtoMember(6)]
        public decimal? LatValue { get; set; }

        [ProtoMember(7)]
        public decimal? LongValue { get; set; }

        [ProtoMember(8)]
        public  Guid? GuidValue { get; set; }

        /// <summary>
        /// Pairs with DateTimeValue to keep the UTC offset, which DateTime lacks.
        /// </summary>
        [ProtoMember(9)]
        public  TimeSpan? DatetimeOffsetValue { get; set; }
    }

    /// <summary>
    /// Empty subclasses; they exist so that each level's list has its own type and its own
    /// ProtoInclude tag.
    /// </summary>
    [ProtoContract]
    public class RouteInstanceAttributeSmdp : BaseInstanceAttributeSmdp
    {
    }

    [ProtoContract]
    public class StopInstanceAttributeSmdp : BaseInstanceAttributeSmdp
    {
    }

    [ProtoContract]
    public class TaskInstanceAttributeSmdp : BaseInstanceAttributeSmdp
    {
    }
}
