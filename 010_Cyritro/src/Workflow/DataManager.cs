/*
 * Decodes binary workflow replies from the server and passes each one to the popup service. The
 * constructor registers ProcessWorkflowResponse with the shared SMDP dispatcher under the "B.102"
 * key, so every message on that key arrives as an SmdpBinMessage. The payload is first read as a
 * generic ResponseSmdp to get the response code and message type. It is then read again as the
 * type-specific response that the message type selects, logged as JSON through the LogMessage
 * extension, and shown.
 */
using System;

using Evteza.Diagnostics;
using Evteza.Text.Smdp;

using Cyritro.Service.RPM;
using Cyritro.Service.Workflow.Data;

namespace Cyritro.Workflow
{
   public class DataManager : WorkflowMap
   {
      readonly WorkflowService workflowService;

      internal DataManager(WorkflowService workflowService)
      {
         this.workflowService = workflowService;
         // The lambda casts the dispatched object to SmdpBinMessage before ProcessWorkflowResponse
         // runs, so a wrong type throws outside that method's try block.
         SmdpDispatcher.This.Add("B.102", (k, s) => ProcessWorkflowResponse((SmdpBinMessage)s) );
      }

      bool ProcessWorkflowResponse(SmdpBinMessage rdm)
      {
         try
         {
            // The same payload bytes are deserialized twice: here only for the shared header
            // fields, and again in the matching case below.
            var response = BinarySerializer.ToObject<ResponseSmdp>(rdm.Payload);
            var messageType = response.MessageType;

            // Any non-success code stops handling here. The response is logged and shown under the
            // Error title whatever the actual code was, and false is returned without the typed
            // decode.
            if (response.ResponseCode != ResponseCodeSmdp.Success)
            {
               Logger.Error(this, string.Format("MessageTypeSmdp.{0}, : ResponseCodeSmdp.{1}", messageType.ToString(), response.ResponseCode.ToString()));

               this.LogMessage(messageType, response);
               
               workflowService.PopupService.Popup(ResponseCodeSmdp.Error.ToString(), response);
               return false;
            }

            switch (messageType)
            {
               case MessageTypeSmdp.RouteStatusUpdate:
               {
                  var message = BinarySerializer.ToObject<RouteStatusUpdateResponseSmdp>(rdm.Payload);
                  this.LogMessage(messageType, message);

                  workflowService.PopupService.Popup(messageType.ToString(), message);
                  return true;
               }

               case MessageTypeSmdp.RouteSearch:
               {
                  var message = BinarySerializer.ToObject<RouteSearchResponseSmdp>(rdm.Payload);
                  this.LogMessage(messageType, message);

                  workflowService.PopupService.Popup(messageType.ToString(), message);
                  return true;
               }

               case MessageTypeSmdp.WorkflowOwnerSetting:
               {
                  var message = BinarySerializer.ToObject<WorkflowOwnerSettingResponseSmdp>(rdm.Payload);
                  this.LogMessage(messageType, message);

                  workflowService.PopupService.Popup(messageType.ToString(), message);
                  return true;
               }

               case MessageTypeSmdp.WorkflowInstance:
               {
                  var message = BinarySerializer.ToObject<WorkflowInstanceResponseSmdp>(rdm.Payload);
                  this.LogMessage(messageType, message);
                  workflowService.PopupService.Popup(messageType.ToString(), message);
                  return true;
               }

               case MessageTypeSmdp.WorkflowSetting:
               {
                  var message = BinarySerializer.ToObject<WorkflowSettingResponseSmdp>(rdm.Payload);
                  this.LogMessage(messageType, message);

                  workflowService.PopupService.Popup(messageType.ToString(), message);
                  return true;
               }

               // These three message types share one payload layout, so all of them decode to
               // WorkflowRouteAssignmentSmdp.
               case MessageTypeSmdp.RouteAssignment:
               case MessageTypeSmdp.RouteCanceled:
               case MessageTypeSmdp.RouteUnAssignment:
               {
                  var message = BinarySerializer.ToObject<WorkflowRouteAssignmentSmdp>(rdm.Payload);
                  this.LogMessage(messageType, message);

                  workflowService.PopupService.Popup(messageType.ToString(), message);
                  return true;
               }

               // A successful reply with an unlisted message type is neither logged nor shown.
               default:
                  return false;
            }
         }
         catch (Exception e)
         {
            // A decode failure in either pass is logged and reported to the dispatcher as
            // unhandled by returning false.
            Logger.Error("RpmExtension", "Error with BinarySerializer payload " + e.ToString());
            return false;
         }
      }
   }
}
