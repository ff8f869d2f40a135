/*
 * Two monitors subscribe to static route and stop events and turn them into outbound events for
 * the active route. JourneyMonitor forwards manual route start, stop arrival, stop departure and
 * route finish, and removes the route once it finishes. JourneyMonitorAuto runs a polling timer
 * only while routes exist and the configuration tracks stops by entering and leaving a location.
 * On each tick it checks the target stop's fence, sends an automatic arrival or departure, then
 * pauses for a few ticks before looking for the opposite change. Both read the active route from
 * RpmService on every access, so they act on whichever route is active when an event fires.
 */
using System;
using Cyritro.Language;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.RPM.Common;

namespace Cyritro.Service.RPM
{


    /***
     * In this implementation, only the driver or the attendant can update the route's status.
     */
    public class JourneyMonitor
    {
        /// <summary>
        /// Last stop that raised an arrival or departure; it is only used inside the handler that
        /// set it.
        /// </summary>
        private Stop stop;

        /// <summary>
        /// The static events keep a reference to this instance, so it keeps handling events for as
        /// long as it stays subscribed.
        /// </summary>
        public JourneyMonitor()
        {
            Route.RouteStarted += OnRouteStarted;
            Stop.StopArrived += OnStopArrived;
            Stop.StopDeparted += OnStopDeparted;
            Route.RouteFinished += OnRouteFinished;
        }

        private void OnRouteStarted(Object sender, EventArgs e)
        {
            OutboundEvent.This.SendEvent(RpmEventTypeEnumSmdp.RouteStarted, Route.Id);
        }

        private void OnStopArrived(Object sender, EventArgs e)
        {
            stop = sender as Stop;
            // If the sender is not a Stop, the cast gives null and reading its Id throws.
            OutboundEvent.This.SendEvent(RpmEventTypeEnumSmdp.ArriveStopManual, Route.Id, stop.Id);
        }

        private void OnStopDeparted(Object sender, EventArgs e)
        {
            stop = sender as Stop;
            OutboundEvent.This.SendEvent(RpmEventTypeEnumSmdp.DepartStopManual, Route.Id, stop.Id);
        }

        private void OnRouteFinished(Object sender, EventArgs e)
        {
            OutboundEvent.This.SendEvent(RpmEventTypeEnumSmdp.RouteFinished, Route.Id);
            // The finish event is sent first, while Route still reads the route that finished.
            RpmService.This.RemoveRoute(Route);
        }

        private Route Route => RpmService.This.ActiveRoute;
    }

    public class JourneyMonitorAuto
    {
        /// <summary>
        /// Ticks to wait after a detection; at the 6000 ms interval, 5 ticks is about 30 seconds.
        /// </summary>
        private const Int32 PauseCount = 5;


        private enum Detect
        {
            None,
            Arrival,
            Departure
        }
        /// <summary>
        /// Which change the next tick looks for; None means the monitor is pausing.
        /// </summary>
        private Detect detect;


        private enum StopState
        {
            None,
            Arrived,
            Departed
        }
        /// <summary>
        /// Result of the last detection; after a pause it decides whether to look for a departure
        /// or an arrival.
        /// </summary>
        private StopState stopState;


        private Stop targetStop;
        private Int32 pauseCount;
        private System.Timers.Timer timer;


        public JourneyMonitorAuto()
        {
            // Starts by looking for an arrival at the first target.
            detect = Detect.Arrival;
            Route.RouteStarted += OnRouteStarted;
            Stop.StopArrived += OnStopArrived;
            Route.RouteFinished += OnRouteFinished;
            Route.RouteAbandoned += OnRouteAbandoned;
        }

        private void OnRouteStarted(Object sender, EventArgs e)
        {
            Route route = sender as Route;
            UpdateTarget(route.CurrentStop);
            CheckTimer();
        }

        private void CheckTimer()
        {
            // The timer runs only while at least one route exists and auto-tracking is configured;
            // otherwise it is disabled and dropped.
            if (0 < RpmService.This.Count && RpmService.This.RouteConfig.AutoTrackStops)
            {
                // A timer that already exists is kept, so repeated calls do not stack timers.
                if (timer == null)
                {
                    timer = new System.Timers.Timer();
                    timer.Interval = 6000;
                    timer.Elapsed += OnTimeElapsed;
                    timer.Enabled = true;
                }
            }
            else if (timer != null)
            {
                timer.Enabled = false;
                timer = null;
            }
        }

        private void UpdateTarget(Stop newTarget)
        {
            targetStop = newTarget;
        }

        private void OnTimeElapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {

                switch (detect)
                {
                    // Example: Reset sets pauseCount to 5, and ticks count it down to 4, 3, 2, 1
                    // and 0. On reaching 0, an Arrived result switches detection to Departure; any
                    // other result switches it to Arrival. Returning here keeps paused ticks from
                    // sending events again.
                    case Detect.None: // Pause for a number of ticks before detecting again
                    {
                        if (0 < pauseCount)
                        {
                            if (0 == --pauseCount)
                            {
                                detect = StopState.Arrived == stopState
                                    ? Detect.Departure
                                    : Detect.Arrival;
                            }
                        }
                    }
                        return;

                    case Detect.Arrival:
                    case Detect.Departure:
                    {
                        // Overwritten on every detecting tick; None when no change is seen.
                        stopState = DetectArrivalDeparture();
                    }
                        break;

                    default:
                        break;
                }

                switch (stopState)
                {
                    case StopState.Arrived:
                    {
                        // Reset starts the pause, so the same arrival is not sent again on the
                        // next tick.
                        OutboundEvent.This.SendEvent(RpmEventTypeEnumSmdp.ArriveStopAuto, Route.Id, targetStop.Id);
                        Reset();
                    }
                        break;

                    case StopState.Departed:
                    {
                        OutboundEvent.This.SendEvent(RpmEventTypeEnumSmdp.DepartStopAuto, Route.Id, targetStop.Id);
                        Reset();
                        // After a departure the target moves on, and detection resumes on the new
                        // stop once the pause ends.
                        AdvanceNextStop();
                    }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        private StopState DetectArrivalDeparture()
        {
            // A missing target, a pause or missing coordinates give None.
            if (targetStop == null || Detect.None==detect || !targetStop.HasLatLon)
            {
                return StopState.None;
            }

            // The fence radius is 0 when the stop carries none.
            LocationHelper.Bound bounds = LocationHelper.IsInBound(targetStop.FenceRadius,targetStop.Latitude,targetStop.Longitude);
            switch (detect)
            {
                case Detect.Arrival:
                {
                    // Arrival counts only InSide and departure only OutSide; any other bound
                    // result gives None.
                    if(bounds == LocationHelper.Bound.InSide)
                    {
                        return StopState.Arrived;
                    }
                }break;
                case Detect.Departure:
                {
                    if(bounds == LocationHelper.Bound.OutSide)
                    {
                        return StopState.Departed;
                    }
                }break;
            }
            return StopState.None;
        }

        private void AdvanceNextStop()
        {
            // A target still on the previous stop catches up to the current one, and a target on
            // the current stop moves to the next. Any other target is left unchanged.
            if (targetStop == Route.PreviousStop)
            {
                UpdateTarget(Route.CurrentStop);
            }
            else if (targetStop == Route.CurrentStop)
            {
                UpdateTarget(Route.NextStop);
            }
        }

        private void Reset()
        {
            detect       = Detect.None;
            pauseCount   =  PauseCount;
        }

        private void OnStopArrived(Object sender, EventArgs e)
        {
            Stop arrivedStop = sender as Stop;
            // A manual arrival at a different stop makes that stop the target; the detection mode
            // is not changed.
            if (targetStop == null || targetStop != arrivedStop)
            {
                UpdateTarget(arrivedStop);
            }
        }

        private void OnRouteFinished(Object sender, EventArgs e)
        {
            // Clears the target and re-arms arrival detection; CheckTimer may then stop the timer
            // if no routes remain.
            UpdateTarget(null);
            detect = Detect.Arrival;
            CheckTimer();
        }

        private void OnRouteAbandoned(Object sender, EventArgs e)
        {
            Route route = sender as Route;

            // Captured before RemoveRoute, so the comparison uses the active route as it was when
            // the event arrived.
            Boolean isCurrentRoute = route.Equals(Route);
            // The cancel event is sent only for AbandonEventArgs; other arguments remove the route
            // silently.
            if (e is Route.AbandonEventArgs )
            {
                OutboundEvent.This.SendEvent(
                    RpmEventTypeEnumSmdp.RouteCancelled,
                    route.Id);
            }

            RpmService.This.RemoveRoute(route);

            // With no active route left, tracking clears. If the abandoned route was the active
            // one and another route is now active, tracking restarts on that route's current stop.
            // Abandoning an inactive route keeps the target and the detection mode.
            if (this.Route == null)
            {
                UpdateTarget(null);
                detect = Detect.Arrival;
            }
            else if (isCurrentRoute)
            {
                UpdateTarget(this.Route.CurrentStop);
                detect       = Detect.Arrival;
            }

            CheckTimer();
        }

        private Route Route => RpmService.This.ActiveRoute;
    }
}
