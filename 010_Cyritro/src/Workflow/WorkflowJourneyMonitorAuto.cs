/*
 * Drives automatic arrival and departure reports for the target stop on each scheduled tick.
 * Detection comes from the base monitor. The first result other than None only sets
 * currentStopState. Later Arrived results must last past the stop's delay before an arrival is
 * sent, and a Departed result sends a departure only after an arrival. Reports are sent only when
 * the fleet's StopDetectionOption is Automatic.
 */
using System;
using Cyritro.Service.Workflow.Data;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Workflow
{
    public class WorkflowJourneyMonitorAuto : WorkflowGeofenceMonitor
    {
        private int arrivalDelayCounter;

        private int ArrivalDelayCounter
        {
            get { return arrivalDelayCounter; }
            // Non-zero values are ignored once the target stop is Visited. The counter stops
            // growing there but can still be reset to 0.
            set
            {
                if (value == 0 || !targetStop.Visited)
                {
                    arrivalDelayCounter = value;
                }
            }
        }

        public WorkflowJourneyMonitorAuto(WorkflowService workflowService)
            : base(workflowService)
        {
        }

        protected override void OnTimeElapsed(ScheduleTask task)
        {
            var workflowStopState = DetectArrivalDeparture(targetStop);

            if (workflowStopState == WorkflowStopState.None)
            {
                return;
            }
            // The first detection after construction only records the state, so no report is sent
            // on that tick.
            if (currentStopState == WorkflowStopState.None)
            {
                currentStopState = workflowStopState;
                return;
            }

            try
            {
                //Only auto-send when detect-Option is set to Auto
                var setToAuto = StopDetectionOption.Automatic == workflowService.Fleet.StopDetectionOption;

                switch (workflowStopState)
                {
                    case WorkflowStopState.Arrived:
                        // In integer math this is counter × 6. With StopTimeDelay 30, the arrival
                        // goes out when the counter is 6 (36 > 30), that is on the seventh Arrived
                        // tick after a reset. Ticks returning None leave the counter alone.
                        if (ArrivalDelayCounter*60/10 > targetStop.StopTimeDelay)
                        {
                            if (setToAuto && !targetStop.Visited)
                            {
                                targetStop.Arrived = true;
                                workflowService.SendStopStatus(EventStatus.StopArrivalAuto, targetStop);
                                workflowService.EventStatus = EventStatus.StopArrivalAuto;
                                ArrivalDelayCounter = 0;
                            }
                            currentStopState = workflowStopState;
                        }
                        ArrivalDelayCounter++;
                        break;
                    case WorkflowStopState.Departed:
                        // A departure is reported only for a stop marked Arrived. Clearing Arrived
                        // stops the same departure from being reported twice.
                        if (setToAuto && targetStop.Arrived)
                        {
                            workflowService.SendStopStatus(EventStatus.StopDepartureAuto, targetStop);
                            workflowService.EventStatus = EventStatus.StopDepartureAuto;
                            targetStop.Arrived = false;
                        }
                        currentStopState = workflowStopState;
                        ArrivalDelayCounter = 0;
                        break;
                }
            }
            catch (Exception e)
            {
                // Failures while sending are logged so they do not escape the scheduled task.
                Logger.Error(this, e);
            }
        }
    }
}
