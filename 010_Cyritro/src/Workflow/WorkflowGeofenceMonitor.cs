/*
 * Turns position checks against the current target stop into stop boundary entry and exit events.
 * Route events set or clear the target, and each change resets the state to None and restarts a
 * scheduled task that calls OnTimeElapsed every TimerPeriod. Each tick checks the stop's fence
 * against the current location through LocationHelper. A move between Arrived and Departed is
 * reported through WorkflowService.SendStopStatus. Calls to the MOCK_ONLY methods are kept only in
 * builds that define DEBUG_AND_MOCK.
 */
using System;
using System.Diagnostics;

using Evteza;
using Evteza.Diagnostics;

using Cyritro.Service.Workflow.Data;
using Cyritro.RPM.Common;
using Cyritro.Service;

namespace Cyritro.Workflow
{
   public class WorkflowGeofenceMonitor
   {
      public enum WorkflowStopState
      {
         None, Arrived, Departed
      }

      protected WorkflowStopState currentStopState; 
      protected WorkflowStop targetStop;

      IScheduleTaskService taskService;
      // Useful for testing in debug builds only
      private enum Detect { None, Arrival, Departure }
      private static double mockLatitude;
      private static double mockLongitude;

      protected WorkflowService workflowService;
      protected const int TimerPeriod = 6;
      private const int Devisor = 10;
      private const int WaitAtStop = 120;
      private int devisor;
      private int waitAtStop;
      private bool goTowardsTarget;

      public WorkflowGeofenceMonitor(WorkflowService workflowService)
      {
         this.workflowService = workflowService;
         WorkflowRoute.StopUpdated += new EventHandler(this.OnStopUpdated);
         WorkflowRoute.RouteFinished += new EventHandler(this.OnRouteFinished);
         // Abandoning a route is handled the same way as finishing it: the target is cleared and
         // the task is stopped.
         WorkflowRoute.RouteAbandoned += new EventHandler(this.OnRouteFinished);
      }

      private void OnStopUpdated(object sender, EventArgs e)
      {
         var r = sender as WorkflowRoute;
         var stop = r.GetTargetStop();
         this.UpdateTarget(stop);
      }

      private void StartTimer()
      {
         // No task starts for an empty stop list, and the taskService null check stops a second
         // task from being added while one is already registered.
         if (this.workflowService.ActiveRoute.StopList.Count > 0 && taskService == null)
         {
            taskService = ServiceContainer.GetService<IScheduleTaskService>();
            // The task is keyed by this object's ToString(), which is the same key StopTimer
            // removes.
            taskService.AddTask(ToString(), TimerPeriod, OnTimeElapsed, true);
         }
      }

      public void UpdateTarget(WorkflowStop newTarget)
      {
         this.targetStop = newTarget;
         // Resetting to None before the restart makes the next tick record the new stop's state
         // without sending an event.
         this.currentStopState = WorkflowStopState.None;
         this.StopTimer();

         if (this.targetStop == null)
            Logger.Debug(this, "UpdateTarget Stop set to NULL");
         else
         {
            Logger.Debug(this, string.Format("UpdateTarget Stop set to StopInstanceID = {0}, Latitude = {1}, Longitude = {2}",
               this.targetStop.StopInstanceId,
               this.targetStop.Latitude,
               this.targetStop.Longitude));
            this.StartTimer();
         }
      }

      protected virtual void OnTimeElapsed(ScheduleTask task)
      {
         try
         {
            WorkflowStopState newState = this.DetectArrivalDeparture(this.targetStop);
            if (newState != this.currentStopState)
            {
               if (this.currentStopState == WorkflowStopState.None) // initial position when starting route, don't generate trigger
                  this.currentStopState = newState;
               else
               {
                  switch (newState)
                  {
                  case WorkflowStopState.Arrived:
                     Logger.Debug(this, "<<<<<<<<<< (StopBoundaryEntry) <<<<<<<<<<");
                     this.workflowService.SendStopStatus(EventStatus.StopBoundaryEntry, this.targetStop);
                     break;

                  case WorkflowStopState.Departed:
                     Logger.Debug(this, ">>>>>>>>>> (StopBoundaryExit) >>>>>>>>>>");
                     this.workflowService.SendStopStatus(EventStatus.StopBoundaryExit, this.targetStop);
                     break;
                  }

                  // Every change is stored even when no event is sent, so a None reading in
                  // between resets the state; for example, Arrived, then None, then Departed sends
                  // no exit event.
                  this.currentStopState = newState;
               }
            }
         }
         catch (Exception e)
         {
            // Exceptions are logged and swallowed, so none escapes the tick handler.
            Logger.Error(this, e);
         }
      }

      public WorkflowStopState DetectArrivalDeparture(WorkflowStop targetStop)
      {
         if (targetStop == null || !targetStop.HasLatLon)
            return WorkflowStopState.None;

         // Only InSide and OutSide map to a state. Any other Bound value yields None, as does a
         // stop without coordinates.
         switch (LocationHelper.IsInBound(targetStop.FenceRadius, targetStop.Latitude, targetStop.Longitude))
         {
            case LocationHelper.Bound.InSide:   return WorkflowStopState.Arrived;
            case LocationHelper.Bound.OutSide:  return WorkflowStopState.Departed;
         }

         return WorkflowStopState.None;
      }

      [Conditional("DEBUG_AND_MOCK")]
      protected void MOCK_ONLY_Init()
      {
         this.devisor = Devisor;
         this.waitAtStop = WaitAtStop;
         this.goTowardsTarget = true;
      }

      [Conditional("DEBUG_AND_MOCK")]
      protected void MOCK_ONLY_GenerateMockLocation(double WorkflowStopLatitude, double WorkflowStopLongitude)
      {
         if (this.goTowardsTarget)
         {
            // While moving towards the target, the divisor drops by one per call until it reaches
            // 1, then stays there while waitAtStop counts down from WaitAtStop. While moving away,
            // it rises back to Devisor and holds there in the same way.
            this.devisor--;
            // When close enough, sit at location for a while to generate a full ATIN test message
            if (this.devisor <= 0)
            {
               this.devisor = 1;
               this.waitAtStop--;
            }
         }
         else
         {
            this.devisor++;
            if (++this.devisor >= Devisor)
            {
               this.devisor = Devisor;
               this.waitAtStop--;
            }
         }

         // back out the target setting if out of range
         if (this.waitAtStop <= 0)
         {
            // When the wait runs out, the direction flips and the wait starts again at full
            // length.
            this.goTowardsTarget = !this.goTowardsTarget;
            this.waitAtStop = WaitAtStop;
         }

         // Dividing the stop's coordinates by the divisor puts the mock point on the stop when the
         // divisor is 1 and at a tenth of each coordinate when it is 10; for example, latitude 45
         // gives 4.5.
         mockLatitude = WorkflowStopLatitude / this.devisor;
         mockLongitude = WorkflowStopLongitude / this.devisor;
      }

      private void OnRouteFinished(object sender, EventArgs e)
      {
         this.UpdateTarget(null);
      }

      private void StopTimer()
      {
         Logger.Debug(this, "StopTimer()");
         // Clearing taskService lets StartTimer fetch the service and add the task again for the
         // next target.
         if (taskService != null)
         {
            taskService.RemoveTask(ToString());
            taskService = null;
         }
      }
   }
}
