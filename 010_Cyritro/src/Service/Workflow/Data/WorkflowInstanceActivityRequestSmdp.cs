/*
 * Defines the request that reports workflow activity as a batch: each entry names a route instance
 * and optionally a stop, task and trigger, with a time, an offset, a status and detail records.
 * Each detail holds one value in a nullable slot of the matching type, or an extended value such
 * as a signature. The request constructor creates an empty list, so callers can add entries at
 * once.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class WorkflowInstanceActivityRequestSmdp : RequestSmdp
    {
        public WorkflowInstanceActivityRequestSmdp()
            : base(MessageTypeSmdp.WorkflowInstanceActivity)
        {
            WorkflowInstanceActivities = new List<WorkflowInstanceActivity>();
        }

        [ProtoMember(1)]
        public List<WorkflowInstanceActivity> WorkflowInstanceActivities { get; set; }
    }

    [ProtoContract]
    public class WorkflowInstanceActivity
    {
        [ProtoMember(1)]
        public Guid RouteInstanceID { get; set; }

        /// <summary>
        /// These three ids are nullable, so an activity can leave the stop, the task or the trigger
        /// unset, while RouteInstanceID and TaskID are always present.
        /// </summary>
        [ProtoMember(2)]
        public Guid? StopInstanceID { get; set; }

        [ProtoMember(3)]
        public Guid? TaskInstanceID { get; set; }

        [ProtoMember(4)]
        public EventStatus EventStatus { get; set; }

        [ProtoMember(5)]
        public Guid? TriggerID { get; set; }

        [ProtoMember(6)]
        public Guid TaskID { get; set; }

        [ProtoMember(7)]
        public DateTime ActivityDateTime { get; set; }

        /// <summary>
        /// The offset is sent beside the DateTime because a DateTime by itself does not carry it.
        /// </summary>
        [ProtoMember(8)]
        public TimeSpan ActivityDateTimeOffset { get; set; }

        /// <summary>
        /// Unlike the request's list, this list is not created by a constructor, so it is null
        /// until a caller assigns it.
        /// </summary>
        [ProtoMember(9)]
        public List<WorkflowInstanceActivityDetail> WorkflowInstanceActivityDetails { get; set; }
    }

    [ProtoContract]
    public class WorkflowInstanceActivityDetail
    {
        /// <summary>
        /// Names the kind of workflow object that the detail's value belongs to.
        /// </summary>
        [ProtoMember(1)]
        public WorkflowObjectType InstanceAttributeObjectType { get; set; }

        [ProtoMember(2)]
        public Guid? ActionID { get; set; }

        [ProtoMember(3)]
        public Guid? ActionFieldID { get; set; }

        [ProtoMember(4)]
        public Guid? ActionFieldValueID { get; set; }

        /// <summary>
        /// Nullable slots, so a reader can tell which value was set; usually a detail fills one of
        /// them.
        /// </summary>
        [ProtoMember(5)]
        public double? NumericValue { get; set; }

        [ProtoMember(6)]
        public string StringValue { get; set; }

        [ProtoMember(7)]
        public DateTime? DateTimeValue { get; set; }

        [ProtoMember(8)]
        public decimal? LatValue { get; set; }

        [ProtoMember(9)]
        public decimal? LongValue { get; set; }

        [ProtoMember(10)]
        public TimeSpan? DateTimeOffsetValue { get; set; }

        /// <summary>
        /// Declared as the abstract base; its ProtoInclude lets a SignatureExtendedPropertyValue
        /// travel in this field.
        /// </summary>
        [ProtoMember(11)]
        public BaseExtendedPropertyValue ExtendedPropertyValue { get; set; }

        [ProtoMember(12)]
        public bool? BooleanValue { get; set; }
    }
}
