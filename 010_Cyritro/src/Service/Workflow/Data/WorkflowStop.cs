/*
 * Wraps one stop instance together with its workflow definition, giving the geofence values
 * (latitude, longitude, radius, arrival delay) and formatted attribute lookups. The constructor
 * resolves the three required stop attributes in two steps: it matches the definition's
 * InternalName to get an AttributeID, then finds the instance attribute with that ID. If any step
 * fails it shows a popup and leaves the object with Valid false. Setting Arrived marks the stop
 * visited and raises static arrival or departure events, and Reset clears arrival without raising
 * any event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cyritro.Language;
using Cyritro.Workflow;
using Evteza;
namespace Cyritro.Service.Workflow.Data
{
    public class WorkflowStop
    {
        /// <summary>
        /// Backing field for Arrived; Reset writes it directly, so no event fires.
        /// </summary>
        bool arrived;
        EventStatus eventStatus;
        readonly double latitude;
        readonly double longitude;
        readonly int stopRadius;
        readonly int stopArrivalTimeDelayInSeconds;
        readonly bool hasLatLon;
        readonly StopInstanceSmdp stopInstance;
        readonly WorkflowService workflowService;
        readonly Workflow workflow;
        /// <summary>
        /// True only when validation passed; otherwise every readonly field keeps its default, so
        /// HasLatLon is false, the coordinates are 0 and stopInstance is null.
        /// </summary>
        readonly bool valid;

        /// <summary>
        /// Static, so a subscriber hears about every stop, with the stop as the sender.
        /// </summary>
        public static event EventHandler StopArrived;
        public static event EventHandler StopDeparted;

        public WorkflowStop(WorkflowService workflowService, Workflow workflow, StopInstanceSmdp stopInstance)
        {
            string message;
            StopInstanceAttributeSmdp stopLocation;
            StopInstanceAttributeSmdp stopBoundaryRadius;
            StopInstanceAttributeSmdp stopArrivalTimeDelay;
            // Validation must come before the assignments below, because they read .Value on
            // nullable fields and would throw if a value were missing.
            if (!ValidateWorkflowStop(workflow, stopInstance, out stopLocation, out stopBoundaryRadius, out stopArrivalTimeDelay, out message))
            {
                // After this early return, workflowService, workflow and stopInstance stay null,
                // which the lookup methods below handle by returning null or empty results.
                workflowService.PopupService.Popup("ERROR", message);
                return;
            }

            valid = true;
            this.stopInstance = stopInstance;
            this.workflowService = workflowService;
            this.workflow = workflow;

            hasLatLon = true;
            // Lat and long are decimal and are cast to double.
            latitude = (double)stopLocation.LatValue.Value;
            longitude = (double)stopLocation.LongValue.Value;
            // The (int) cast drops the fraction toward zero; for example, a radius of 150.9
            // becomes 150 and a delay of 29.7 becomes 29 seconds.
            stopRadius = (int)stopBoundaryRadius.NumericValue.Value;
            stopArrivalTimeDelayInSeconds = (int)stopArrivalTimeDelay.NumericValue.Value;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins; each failure sets a message
        /// looked up by key in ILangStorage. Find returns the first match, so when attributes are
        /// duplicated only the first one counts.
        /// </summary>
        bool ValidateWorkflowStop(Workflow workflow, StopInstanceSmdp stopInstance, out StopInstanceAttributeSmdp stopLocation, out StopInstanceAttributeSmdp stopBoundaryRadius, out StopInstanceAttributeSmdp stopArrivalTimeDelay, out string errorMessage)
        {
            errorMessage = null;
            stopLocation = stopBoundaryRadius = stopArrivalTimeDelay = null;
            if (workflow == null)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_null");
                return false;
            }
            if (workflow.StopAttributes == null)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stop_attributes_null");
                return false;
            }
            var stopLocationSetting = workflow.StopAttributes.Find(x => x.InternalName == "StopLocation");
            var stopBoundarySetting = workflow.StopAttributes.Find(x => x.InternalName == "StopBoundaryRadius");
            var stopArrivalTimeDelaySetting = workflow.StopAttributes.Find(x => x.InternalName == "StopArrivalTimeDelay");

            if (stopLocationSetting == null)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stoplocation_setting_null");
                return false;
            }
            if (stopBoundarySetting == null)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stopboundary_setting_null");
                return false;
            }
            if (stopArrivalTimeDelaySetting == null)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stop_arrival_time_delay_setting_null");
                return false;
            }
            stopLocation = stopInstance.StopInstanceAttributeSmdps.Find(x => x.AttributeID == stopLocationSetting.AttributeID);
            stopBoundaryRadius = stopInstance.StopInstanceAttributeSmdps.Find(x => x.AttributeID == stopBoundarySetting.AttributeID);
            stopArrivalTimeDelay = stopInstance.StopInstanceAttributeSmdps.Find(x => x.AttributeID == stopArrivalTimeDelaySetting.AttributeID);

            if (stopLocation == null)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stop_location_null");
                return false;
            }
            if (stopBoundaryRadius == null)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stop_boundary_radius_null");
                return false;
            }
            if (stopArrivalTimeDelay == null)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stop_arrival_time_delay_null");
                return false;
            }

            if (!stopLocation.LatValue.HasValue || !stopLocation.LongValue.HasValue)
            {
                // This message is a format string filled with the location attribute's ID.
                errorMessage = string.Format(ServiceContainer.GetService<ILangStorage>().GetText("workflow_stop_lat_lon_missing"), stopLocation.AttributeID);
                return false;
            }

            if (!stopBoundaryRadius.NumericValue.HasValue)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stop_boundary_radius_missing");
                return false;
            }

            if (!stopArrivalTimeDelay.NumericValue.HasValue)
            {
                errorMessage = ServiceContainer.GetService<ILangStorage>().GetText("workflow_stop_arrival_time_delay_missing");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the StringValue of the location attribute, not the coordinates used for the
        /// fence. Any exception, such as a null workflow after a failed construction or a missing
        /// setting or attribute, gives an empty string, while a null StringValue is returned as
        /// null.
        /// </summary>
        public string StopLocation
        {
            get
            {
                try
                {
                    var stopLocationSetting = workflow.StopAttributes.Find(x => x.InternalName == "StopLocation");
                    return stopInstance.StopInstanceAttributeSmdps.Find(x => x.AttributeID == stopLocationSetting.AttributeID).StringValue;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lookup, but under the InternalName StopLocation1; validation does not require this
        /// attribute, so when it is absent the result is simply empty.
        /// </summary>
        public string StopLocation1
        {
            get
            {
                try
                {
                    var stopLocationSetting = workflow.StopAttributes.Find(x => x.InternalName == "StopLocation1");
                    return stopInstance.StopInstanceAttributeSmdps.Find(x => x.AttributeID == stopLocationSetting.AttributeID).StringValue;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Combines the lookup with formatting; when f is null, the service or active route is
        /// missing, or nothing matches, GetAttributeValue gets a null argument and returns an empty
        /// string.
        /// </summary>
        public string GetStopInstanceAttributeByIdAndType(ActionField f)
        {
            var stopInstanceAttribute = GetStopInstanceAttributeObjectByIdAndType(f);
            return GetAttributeValue(f, stopInstanceAttribute);
        }

        /// <summary>
        /// The match needs both the AttributeID and the DataType to agree. f.AttributeID must have
        /// a value, because .Value throws otherwise.
        /// </summary>
        public StopInstanceAttributeSmdp GetStopInstanceAttributeObjectByIdAndType(ActionField f)
        {
            if (f == null || workflowService == null || workflowService.ActiveRoute == null)
                return null;
            var id = f.AttributeID.Value;
            var dataType = f.ActionFieldDataType;
            // Goes through StopInstanceAttributes, which returns an empty list when construction
            // failed.
            return StopInstanceAttributes.Where(x => x.AttributeID == id && x.DataType == dataType).FirstOrDefault();
        }

        /// <summary>
        /// Returns null when f, the service or the active route is missing, or when no task
        /// instance on this stop has the given ID, and an empty string when the task exists but has
        /// no matching attribute.
        /// </summary>
        public string GetTaskInstanceAttributeByIdAndType(ActionField f, Guid taskInstanceId)
        {
            if (f == null || workflowService == null || workflowService.ActiveRoute == null)
                return null;

            var taskInstance = StopInstanceTaskInstances.Where(x => x.TaskInstanceID == taskInstanceId).FirstOrDefault();
            if (taskInstance == null)
                return null;
            var id = f.AttributeID.Value;
            var dataType = f.ActionFieldDataType;
            var taskInstanceAttribute = taskInstance.TaskInstanceAttributeSmdps.Where(x => x.AttributeID == id && x.DataType == dataType).FirstOrDefault();

            return GetAttributeValue(f, taskInstanceAttribute);
        }

        /// <summary>
        /// The branch is chosen by the field's ActionFieldDataType, not by the attribute's own
        /// DataType, and types not listed give an empty string. For example, Numeric 12.5 with
        /// Format "F2" gives "12.50".
        /// </summary>
        public static string GetAttributeValue(ActionField f, BaseInstanceAttributeSmdp instanceAttribute)
        {
            var retVal = string.Empty;

            if (f == null || instanceAttribute == null)
                return retVal;

            switch (f.ActionFieldDataType)
            {
                case AttributeDataType.Alphanumeric:
                case AttributeDataType.Address:
                case AttributeDataType.Guid:
                case AttributeDataType.Email:
                    // Text-like types return StringValue as it is, which may be null.
                    retVal = instanceAttribute.StringValue;
                    break;
                case AttributeDataType.Date:
                case AttributeDataType.Time:
                case AttributeDataType.DateTime:
                    if (instanceAttribute.DateTimeValue.HasValue)
                        retVal = instanceAttribute.DateTimeValue.Value.ToString(f.Format);
                    break;
                case AttributeDataType.Numeric:
                    if (instanceAttribute.NumericValue.HasValue)
                        retVal = instanceAttribute.NumericValue.Value.ToString(f.Format);
                    break;
                // Format is ignored here, and a null coordinate prints as empty; for example,
                // latitude 51.5 with no longitude gives "51.5, ".
                case AttributeDataType.Geolocation:
                    retVal = string.Format("{0}, {1}",
                        instanceAttribute.LatValue,
                        instanceAttribute.LongValue);
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Looks the attribute up in the stop or task definition list chosen by the field's object
        /// type. The result is None when there is no workflow, when the object type is neither Stop
        /// nor Task, or when no match is found.
        /// </summary>
        public AttributeUnit GetAttibuteByAttributeId(ActionField f)
        {
            var attributeUnit = AttributeUnit.None;
            if (workflow == null)
                return attributeUnit;

            BaseAttribute attribute = null;
            switch (f.AttributeObjectType)
            {
                case WorkflowObjectType.Stop:
                    attribute = workflow.StopAttributes.Where(x => x.AttributeID == f.AttributeID).FirstOrDefault();
                    break;
                case WorkflowObjectType.Task:
                    attribute = workflow.TaskAttributes.Where(x => x.AttributeID == f.AttributeID).FirstOrDefault();
                    break;
            }

            if (attribute == null)
                return attributeUnit;

            return attribute.AttributeUnitID;
        }

        /// <summary>
        /// Stays true once set: Arrived sets it, and neither Reset nor a departure clears it.
        /// </summary>
        public bool Visited { get; set;}

        public bool Arrived
        {
            get
            {
                return arrived;
            }
            set
            {
                // Events fire on every assignment, even if the value did not change, so assigning
                // true twice raises StopArrived twice and assigning false always raises
                // StopDeparted.
                arrived = value;
                if (arrived)
                {
                    if (!Visited)
                    {
                        Visited = true;
                    }
                    if (StopArrived != null)
                    {
                        StopArrived(this, EventArgs.Empty);
                    }
                }
                else
                {
                    if (StopDeparted != null)
                    {
                        StopDeparted(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Clears arrival without going through the setter, so no StopDeparted fires and Visited is
        /// kept.
        /// </summary>
        internal void Reset()
        {
            arrived = false;
        }

        /// <summary>
        /// These return 0 or false when construction failed, because the fields were never
        /// assigned.
        /// </summary>
        public int StopTimeDelay { get { return stopArrivalTimeDelayInSeconds; } }
        public int FenceRadius { get { return stopRadius; } }
        public bool HasLatLon { get { return hasLatLon; } }
        public double Latitude { get { return latitude; } }
        public double Longitude { get { return longitude; } }

        /// <summary>
        /// Guid.Empty when construction failed and stopInstance is null.
        /// </summary>
        public Guid StopInstanceId { get { return stopInstance != null ? stopInstance.StopInstanceID : Guid.Empty; } }
        public Guid TaskId { get { return stopInstance != null ? stopInstance.TaskID : Guid.Empty; } }
        /// <summary>
        /// When construction failed this returns a new empty list each time, so items added to it
        /// are lost; otherwise it returns the instance's own list.
        /// </summary>
        public List<StopInstanceAttributeSmdp> StopInstanceAttributes { get { return stopInstance != null ? stopInstance.StopInstanceAttributeSmdps : new List<StopInstanceAttributeSmdp>(); } }
        public List<TaskInstanceSmdp> StopInstanceTaskInstances { get { return stopInstance != null ? stopInstance.TaskInstanceSmdps : new List<TaskInstanceSmdp>(); } }


        public bool Valid { get { return valid; } }

        public EventStatus EventStatus
        {
            get
            {
                return eventStatus;
            }
            set
            {
                // Only the listed statuses are stored; any other value is ignored and the previous
                // status stays.
                switch (value)
                {
                    case EventStatus.ArrivedLate:
                    case EventStatus.DepartedEarly:
                    case EventStatus.ArrivedEarly:
                    case EventStatus.DepartedLate:
                    case EventStatus.BackToNormalFromEarlyArrival:
                    case EventStatus.BackToNormalFromEarlyDeparture:
                    case EventStatus.None:
                        eventStatus = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the field directly, since None is also accepted by the setter.
        /// </summary>
        public void EventStatusReset()
        {
            eventStatus = EventStatus.None;
        }
    }
}
