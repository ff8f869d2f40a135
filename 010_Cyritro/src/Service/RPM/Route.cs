/*
 * Wraps a received RouteSmdp as a driveable route. It builds one Stop per StopSmdp, and all stops
 * share one payload dictionary. It tracks previous, current and next stop indexes and raises
 * static RouteStarted, RouteFinished and RouteAbandoned events. Update rebuilds the stops from a
 * DataManager entry and carries state over from stops that were already arrived at. The started
 * flag keeps Start from raising its event twice until Abandon or Unassign clears it.
 */
using System;
using System.Collections.Generic;

namespace Cyritro.Service.RPM
{
    public class Route
    {
        public class AbandonEventArgs : EventArgs
        {
        }

        /// <summary>
        /// The events are static, so a handler attached once receives every route's events, with
        /// the route as sender.
        /// </summary>
        public static event EventHandler RouteStarted;
        public static event EventHandler RouteFinished;
        public static event EventHandler RouteAbandoned;

        private RouteSmdp routeSmdp;
        private List<Stop> stopList;
        /// <summary>
        /// Handed to every Stop constructor so all stops work on one dictionary, which is exposed
        /// as Payloads.
        /// </summary>
        private Dictionary<long, Payload> passengerMap;

        private int previousStopIndex;
        private int currentStopIndex;
        private int nextStopIndex;

        private bool equipmentConfirmed;
        private bool inEndOfTripSummary;
        private bool started;

        public Route(RouteSmdp routeSmdp)
        {
            this.routeSmdp = routeSmdp;
            stopList = new List<Stop>();
            passengerMap = new Dictionary<long, Payload>();

            // Starting at -1, 0 and 1 makes PreviousStop null on the first stop and NextStop the
            // second.
            previousStopIndex = -1;
            currentStopIndex = 0;
            nextStopIndex = 1;

            // Need deserialization to get routeId, which is a prerequiste to generating TaskName for all Tasks
            foreach (StopSmdp stopSmdp in this.routeSmdp.Stops)
            {
                // Each Stop gets the same passengerMap instance.
                stopList.Add(new Stop(stopSmdp, passengerMap));
            }
        }

        /// <summary>
        /// Replaces the route data with dm[newRouteId] and builds new stops and a new payload map.
        /// Each new stop whose Id matches an arrived old stop takes that stop's state through
        /// Stop.Update. Stop indexes and the started flag are left as they were.
        /// </summary>
        public void Update(long newRouteId, DataManager dm)
        {
            List<Stop> oldStopList = stopList;

            routeSmdp = dm[newRouteId];
            stopList = new List<Stop>();
            passengerMap = new Dictionary<long, Payload>();

            foreach (StopSmdp stopSmdp in routeSmdp.Stops)
            {
                stopList.Add(new Stop(stopSmdp, passengerMap));
            }

            foreach (Stop oldStop in oldStopList)
            {
                if(oldStop.Arrived){
                    foreach (Stop newStop in stopList)
                    {
                        if(newStop.Id == oldStop.Id)
                        {
                            newStop.Update(oldStop);
                        }
                    }
                }
            }
        }

        public bool SetCurrentStop(int index)
        {
            // Only indexes at or past the end are rejected. Index 0 gives previous -1, so
            // PreviousStop is null. An index of Length - 1 gives next equal to Length, so NextStop
            // is null.
            if (index >= this.routeSmdp.Stops.Length)
            {
                return false;
            }

            currentStopIndex = index;
            previousStopIndex = index - 1;
            nextStopIndex = index + 1;

            return true;
        }

        public void Start()
        {
            if (started)
            {
                return;
            }

            // The event is raised before started is set, so a handler that calls Start again
            // raises it a second time.
            if (RouteStarted != null)
            {
                RouteStarted(this, EventArgs.Empty);
            }

            started = true;
        }

        /// <summary>
        /// Finish does not clear started, so a later Start on the same route raises nothing.
        /// </summary>
        public void Finish()
        {
            RouteFinished?.Invoke(this, EventArgs.Empty);
        }

        public void Abandon()
        {
            // Abandon passes AbandonEventArgs while Unassign passes EventArgs.Empty, so
            // RouteAbandoned handlers can tell the two apart by the argument type.
            RouteAbandoned?.Invoke(this, new AbandonEventArgs());

            started = false;

        }

        public void Unassign()
        {
            RouteAbandoned?.Invoke(this, EventArgs.Empty);

            started = false;
        }

        /// <summary>
        /// With sendEventMsg false, the flag is set locally and no EquipmentConfirmed event is
        /// sent.
        /// </summary>
        public void ConfirmEquipment(bool sendEventMsg = true)
        {
            equipmentConfirmed = true;
            if (sendEventMsg)
            {
                OutboundEvent.This.SendEvent(RpmEventTypeEnumSmdp.EquipmentConfirmed, Id);
            }
        }

        public long Id { get { return routeSmdp.RouteId; } }

        public string Name { get { return "Route " + routeSmdp.DisplayName; } }

        public string NameShort { get { return routeSmdp.DisplayName; } }

        public List<Stop> StopList { get { return stopList; } }

        public int StopIndex
        {
            get { return this.currentStopIndex; }
            // The setter ignores SetCurrentStop's result, so an out-of-range value is silently
            // dropped.
            set { this.SetCurrentStop(value); }
        }

        public Stop PreviousStop
        {
            get { return previousStopIndex >= 0 ? stopList[previousStopIndex] : null; }
        }

        public Stop CurrentStop
        {
            get { return stopList[currentStopIndex]; }
        }

        public Stop NextStop
        {
            get { return nextStopIndex < stopList.Count ? stopList[nextStopIndex] : null; }
        }

        public bool OnFirstStop { get { return this.currentStopIndex == 0; } }

        /// <summary>
        /// True when the current index is the last valid one; for example, 4 stops and index 3
        /// gives true.
        /// </summary>
        public bool OnLastStop { get { return stopList.Count == currentStopIndex + 1; } }

        public Dictionary<long, Payload> Payloads { get { return passengerMap; } }

        public bool EquipmentConfirmed { get { return equipmentConfirmed; } }

        public bool RequireEndOfTripSummary { get { return routeSmdp.IsEndOfTripSummaryRequired; } }

        public bool CanSkipSafetyDeviceConfirmation { get { return routeSmdp.CanSkipSafetyDeviceConfirmation;} }

        public bool EditingEndOfTripSummary { get { return inEndOfTripSummary; } set { inEndOfTripSummary = value; } }

        public bool GenEd => CurrentStop.Variant == Stop.Variety.GeneralEd;
    }
}
