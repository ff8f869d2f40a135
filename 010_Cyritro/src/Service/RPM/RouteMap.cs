/*
 * Keeps the five most recently added routes keyed by route id and persists them to RPM.bin through
 * the binary serializer. A linked list orders the ids from newest to oldest. Add moves a re-added
 * route to the front and evicts the oldest once the count passes five. Load replays the stored
 * routes through Add, and Save writes only after a change. The RpmDevTest-only helpers rewrite or
 * export route data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Cyritro.Service.RPM
{
    public class RouteMap : Dictionary<long, RouteSmdp>
    {
        /// <summary>
        /// Route ids by recency: the first node is the newest and the last node is the next to be
        /// evicted.
        /// </summary>
        LinkedList<long> stack;

        public RouteMap()
        {
            stack = new LinkedList<long>();
        }

        const int Capacity = 5;

        bool modified;

        public void Add(RouteSmdp route)
        {
            // Removing an existing entry first lets a repeated id replace the stored route and
            // move to the front instead of throwing on the duplicate key.
            if (this.ContainsKey(route.RouteId))
            {
                this.Remove(route.RouteId);
            }
            if (stack.Contains(route.RouteId))
            {
                stack.Remove(route.RouteId);
            }

            this.Add(route.RouteId, route);
            stack.AddFirst(route.RouteId);

            // Example: with five routes stored, adding a sixth makes the count six, so the id at
            // the list's tail, the oldest addition, leaves both the dictionary and the list.
            if (this.Count > Capacity)
            {
                this.Remove(stack.Last.Value);
                stack.RemoveLast();
            }
            modified = true;
        }

        public void Save()
        {
            // Skips the file write when no Add has run since the last save.
            if (!modified) return;
            var routes = new RpmDataStore
            {
                RouteArray = this.Values.ToArray()
            };
            BinarySerializer.SaveToFile(Filename, routes);
            modified = false;
        }

        /// <summary>
        /// For development/demo purpose to test over interval of General Ed with custom route
        /// </summary>
        /// <param name="route"></param>
        [Conditional("RpmDevTest")]
        private void DEBUG_ONLY_CustomiseRouteDataForGeneralEd(RouteSmdp route)
        {
            // Calls are compiled in only when RpmDevTest is defined. The method acts only when
            // exactly one route remains to load. It replaces the stops with stops 0 to 4 and 13,
            // so the route needs at least fourteen stops, and gives them fixed names, the
            // GeneralEd feature type and planned values.
            if (DEBUG_ONLY_NumRoutesToLoad != 1) return;
            route.CanSkipSafetyDeviceConfirmation = true;
            var stops = route.Stops;
            var morningRoute = new[]
            {
                stops[0],
                stops[1],
                stops[2],
                stops[3],
                stops[4],
                stops[13],
            };
            morningRoute[0].DisplayName = "1234";
            morningRoute[1].DisplayName = "4567";
            morningRoute[2].DisplayName = "EASTFIELD H.S.";
            morningRoute[2].StopTypeId = 3;
            morningRoute[2].Tasks[0].TaskTypeId = 3;
            morningRoute[3].DisplayName = "1201";
            morningRoute[4].DisplayName = "1405";
            morningRoute[5].DisplayName = "Westbrook H.S.";
            morningRoute[0].FeatureType = FeatureTypeSmdp.GeneralEd;
            morningRoute[1].FeatureType = FeatureTypeSmdp.GeneralEd;
            morningRoute[2].FeatureType = FeatureTypeSmdp.GeneralEd;
            morningRoute[3].FeatureType = FeatureTypeSmdp.GeneralEd;
            morningRoute[4].FeatureType = FeatureTypeSmdp.GeneralEd;
            morningRoute[5].FeatureType = FeatureTypeSmdp.GeneralEd;
            morningRoute[0].Tasks[0].PlannedValue = "4";
            morningRoute[1].Tasks[0].PlannedValue = "3";
            morningRoute[2].Tasks[0].PlannedValue = "7";
            morningRoute[3].Tasks[0].PlannedValue = "1";
            morningRoute[4].Tasks[0].PlannedValue = "3";
            morningRoute[5].Tasks[0].PlannedValue = "4";
            morningRoute[0].Tasks[0].SubjectDescription = morningRoute[0].DisplayName;
            morningRoute[1].Tasks[0].SubjectDescription = morningRoute[1].DisplayName;
            morningRoute[2].Tasks[0].SubjectDescription = morningRoute[2].DisplayName;
            morningRoute[3].Tasks[0].SubjectDescription = morningRoute[3].DisplayName;
            morningRoute[4].Tasks[0].SubjectDescription = morningRoute[4].DisplayName;
            morningRoute[5].Tasks[0].SubjectDescription = morningRoute[5].DisplayName;
            route.Stops = morningRoute;
        }

        [Conditional("RpmDevTest")]
        private void DEBUG_ONLY_AddCustomiseRouteForGeneralEd(RouteSmdp route)
        {
            // Post-decrement: the route is added to the service while the counter was positive, so
            // a counter of 2 adds the next two routes passed in.
            if (DEBUG_ONLY_NumRoutesToLoad-- > 0) RpmService.This.Add(route.RouteId);
        }

        /// <summary>
        /// For debugging and development purpose
        /// </summary>
        /// <param name="route"></param>
        [Conditional("RpmDevTest")]
        private void DEBUG_ONLY_WriteRouteToRawFileForMdtSim(RouteSmdp route)
        {
            // Wraps the route in a single-entry RouteAssigned response and saves it to
            // RouteMsg.bin in the config folder.
            var error = new ErrorInfoSmdp { ErrorMessage = "", ReasonCode = RpmReasonCodeSmdp.RouteAssigned };
            var rri = new RouteResponseInfoSmdp { Route = route, ErrorInfo = error, RouteId = 50083 };
            var routeResponseInfoArray = new[] { rri };
            var routeResponse = new RouteResponseSmdp { RoutesResponses = routeResponseInfoArray };
            BinarySerializer.SaveToFile(RuntimeEnvironment.This.GetConfigFilePath("RouteMsg.bin"), routeResponse);
        }

        private int DEBUG_ONLY_NumRoutesToLoad;

        public void Load()
        {
            // With no stored file the map stays empty.
            if (!File.Exists(Filename))
            {
                return;
            }
            var routes = BinarySerializer.ReadFromFile<RpmDataStore>(Filename);
            foreach (var r in routes.RouteArray)
            {
                // Re-adding through Add rebuilds the recency list and marks the map modified.
                Add(r);
            }
        }

        private string Filename
        {
            get
            {
                return RuntimeEnvironment.This.GetConfigFilePath("RPM.bin");
            }
        }
    }
}
