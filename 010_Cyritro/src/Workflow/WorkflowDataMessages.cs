/*
 * Builds and sends outbound workflow messages to the server. OutboundEvent creates request objects
 * for route, stop and task events. For activity events it wraps the data in a one-element
 * WorkflowInstanceActivityRequestSmdp stamped with the local time and the active route's instance
 * ID. WorkflowExtension supplies the shared send path: it logs the message as JSON in chunks, then
 * serializes it into an SMDP binary frame and sends it.
 */
using System;
using System.Collections.Generic;

using Evteza.Diagnostics;

using Cyritro.RPM.Common;
using Cyritro.Service.RPM;
using Cyritro.Service.Workflow.Data;

namespace Cyritro.Workflow
{
   public class OutboundEvent
   {
      readonly WorkflowService workflowService;

      public OutboundEvent(WorkflowService workflowService)
      {
         this.workflowService = workflowService;
      }

      private WorkflowRoute ActiveRoute { get { return this.workflowService.ActiveRoute; } }
      /// <summary>
      /// When there is no active route, activity messages carry Guid.Empty as their route instance
      /// ID.
      /// </summary>
      private Guid RouteInstanceId      { get { return ActiveRoute == null ? Guid.Empty : ActiveRoute.RouteInstanceId; } }

      public WorkflowInstanceActivityRequestSmdp SendRouteStatusUpdate(Guid routeInstanceId, EventStatus status)
      {
         var message = new RouteStatusUpdateRequestSmdp
         {
            RouteInstanceID = routeInstanceId,
            EventStatus = status,
         };
         this.SendRpmMessage(MessageTypeSmdp.RouteStatusUpdate, message);
         // The returned activity message is only built, not sent. It takes its route ID from the
         // active route, not from routeInstanceId.
         return this.ConstructWIARSMsg(status);
      }

      public WorkflowInstanceActivityRequestSmdp SendStopStatusUpdate(EventStatus stopStatus, WorkflowStop stop)
      {
         Logger.Debug(this, string.Format("SendStopStatusUpdate \"{0}\" for StopInstanceId = {1}", Enum.GetName(typeof(EventStatus), stopStatus), stop.StopInstanceId.ToString("B")));

         var msg = this.ConstructWIARSMsg(stop.StopInstanceId, stopStatus, stop.TaskId);
         this.SendRpmMessage(MessageTypeSmdp.WorkflowInstanceActivity, msg);
         return msg;
      }

      public WorkflowInstanceActivityRequestSmdp SendTaskStatusUpdate(Guid taskId, List<WorkflowInstanceActivityDetail> details, Guid? stopInstanceId, Guid? taskInstanceId, EventStatus eventStatus)
      {
         var message = this.ConstructWIARSMsg(stopInstanceId, taskInstanceId, eventStatus, taskId, details);

         // Drafts are returned to the caller but are never sent to the server.
         if (eventStatus != EventStatus.TaskSaveDraft)
            this.SendRpmMessage(MessageTypeSmdp.WorkflowInstanceActivity, message);

         return message;
      }

      public void SendRPM2RouteSearch(string attendantPin, string routeName)
      {
         var message = new RouteSearchRequestSmdp(routeName);
         this.SendRpmMessage(MessageTypeSmdp.RouteSearch, message);
      }

      public void SendWorkflowFleetSettingsRequest()
      {
         var message = new WorkflowOwnerSettingRequestSmdp();
         this.SendRpmMessage(MessageTypeSmdp.WorkflowOwnerSetting, message);
      }

      public void SendSettingsRequest(RouteHeaderSmdp routeHeader, bool requestWorkflow, DateTime? wfut)
      {
         var message = new WorkflowSettingRequestSmdp
         {
            RouteInstanceID = routeHeader.RouteInstanceID,
            WorkflowID = routeHeader.WorkflowID,
            WorkflowDefinitionID = routeHeader.WorkflowDefinitionID,
            RequestWorkflowDefinition = requestWorkflow,
            WorkflowUpdatedDateTime = wfut
         };

         this.SendRpmMessage(MessageTypeSmdp.WorkflowSetting, message);
      }

      /// <summary>
      /// All overloads end in the five-argument builder. Route-level events pass no stop, no task
      /// instance, no details and an empty task ID. Stop-level events pass no task instance and no
      /// details.
      /// </summary>
      private WorkflowInstanceActivityRequestSmdp ConstructWIARSMsg(EventStatus eventStatus) { return this.ConstructWIARSMsg(null, eventStatus, Guid.Empty); }
      private WorkflowInstanceActivityRequestSmdp ConstructWIARSMsg(Guid? stopInstanceId, EventStatus eventStatus, Guid taskId)
      {
         return this.ConstructWIARSMsg(stopInstanceId, null, eventStatus, taskId, null);
      }

      private WorkflowInstanceActivityRequestSmdp ConstructWIARSMsg(Guid? stopInstanceId, Guid? taskInstanceId, EventStatus eventStatus, Guid taskId, List<WorkflowInstanceActivityDetail> details)
      {
         // The clock is read once so that the timestamp and its offset agree. The offset is the
         // local zone's offset at that moment, so it follows daylight-saving changes.
         var activityDateTime = Clock.Now;
         WorkflowInstanceActivityRequestSmdp message = new WorkflowInstanceActivityRequestSmdp();
         message.WorkflowInstanceActivities = new List<WorkflowInstanceActivity> { new WorkflowInstanceActivity
         {
            RouteInstanceID = this.RouteInstanceId,
            StopInstanceID = stopInstanceId,
            TaskInstanceID = taskInstanceId,
            EventStatus = eventStatus,
            ActivityDateTime = activityDateTime,
            ActivityDateTimeOffset = TimeZoneInfo.Local.GetUtcOffset(activityDateTime),
            TaskID = taskId,
            WorkflowInstanceActivityDetails = details
         } };
         return message;
      }
   }

   public static class WorkflowExtension
   {
      private const int Rpm20AppId = 102;

      public static void LogMessage(this object tag, MessageTypeSmdp type, object message)
      {
         var msg = string.Format("Wf {0} Msg: \n{1}", type.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(message));
         tag.LongTextLogger(msg);
      }

      /// <summary>
      /// Splits the text into 4000-character chunks by recursing on the remainder and writes one
      /// Info entry per chunk; for example, 9500 characters are logged as 4000, 4000 and 1500.
      /// </summary>
      public static void LongTextLogger(this object tag, string str)
      {
         if (str.Length > 4000)
         {
            Logger.Info(tag, str.Substring(0, 4000));
            tag.LongTextLogger(str.Substring(4000));
         }
         else
            Logger.Info(tag, str);
      }

      internal static void SendRpmMessage<T>(this object tag, MessageTypeSmdp msgType, T message) where T : class
      {
         // Logging happens before serialization, so a message that fails to serialize has still
         // been logged.
         tag.LogMessage(msgType, message);

         var outMessage = Evteza.Text.Smdp.SmdpBroker.ToServer("B", 1);
         var bytes = BinarySerializer.ToBytes(message);
         // The serialized bytes are copied into a new array of the same length before framing.
         byte[] data = new byte[bytes.Length];
         Array.Copy(bytes, 0, data, 0, bytes.Length);
         // The frame carries the message type as its integer enum value.
         Evteza.Text.Smdp.SmdpBinary.Build(outMessage, Rpm20AppId, "", (int)msgType, data);
         outMessage.Send();
      }
   }
}
