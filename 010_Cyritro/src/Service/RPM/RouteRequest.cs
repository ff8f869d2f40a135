/*
 * Builds and sends the two RPM request messages. One is a route header request for up to two route
 * names with an attendant PIN; the other is a route request for a list of route display names. One
 * shared instance remembers the attendant and route names from the last header request.
 */
using Evteza.Diagnostics;
using System;
using System.Linq;

namespace Cyritro.Service.RPM
{
    public class RouteRequest
    {
        public static readonly RouteRequest This;

        private string attendant;
        private string route1;
        private string route2;

        static RouteRequest()
        {
            This = new RouteRequest();
        }

        private RouteRequest()
        {
        }

        public string Attendant
        {
            get { return attendant; }
            set { attendant = value; }
        }

        public string Route1
        {
            get { return route1; }
            set { route1 = value; }
        }

        public string Route2
        {
            get { return route2; }
            set { route2 = value; }
        }

        public void SendRouteHeaderRequest(string attendantPin, string route, string route2)
        {
            Attendant = attendantPin;
            Route1 = route;
            Route2 = route2;

            var routeHeaderRequest = new RouteHeaderRequestSmdp();

            routeHeaderRequest.AttendantPIN = attendant;

            // With no second route only the first is sent, even if it is also empty. With no first
            // route only the second is sent; otherwise both are sent, in order.
            if (string.IsNullOrEmpty(this.route2))
            {
                routeHeaderRequest.RouteDisplayNames = new[] { route1 };
            }
            else if (string.IsNullOrEmpty(route1))
            {
                routeHeaderRequest.RouteDisplayNames = new[] { this.route2 };
            }
            else
            {
                routeHeaderRequest.RouteDisplayNames = new[] { route1, this.route2 };
            }

            routeHeaderRequest.DateTimeLocal = RpmExtension.Now;
            // Offset of local time from UTC at the moment of sending, sent with the local
            // timestamp.
            routeHeaderRequest.LocalOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            Logger.Debug(this, string.Format("RPM B Msg Tx: RouteHeaderRequest: Route(s): {0},{1}", route1, this.route2));
            RpmExtension.SendRpmMessage(RpmDataOptions.RouteHeaderRequest, routeHeaderRequest);
        }

        public void SendRouteRequest(string[] routeDisplayNames)
        {
            // A null array throws here; an empty one sends a request with no entries.
            int routeCount = routeDisplayNames.Length;
            string[] savedRoutes = RpmService.This.RouteConfig.SavedRoutes;
            var routeRequest = new RouteRequestSmdp();
            routeRequest.LocalDateTime = RpmExtension.Now;
            routeRequest.RouteRequests = new RouteRequestInfoSmdp[routeCount];
            for (int i = 0; i < routeCount; i++)
            {
                var requestInfo = new RouteRequestInfoSmdp();
                requestInfo.RouteDisplayName = routeDisplayNames[i];
                routeRequest.RouteRequests[i] = requestInfo;
                // Names absent from RouteConfig.SavedRoutes are flagged with IsNoVersionCheck;
                // saved names keep the flag's default.
                if (!savedRoutes.Any(saved => saved.Equals(requestInfo.RouteDisplayName)))
                {
                    requestInfo.IsNoVersionCheck = true;
                }
            }
            Logger.Debug(this, "RPM B Msg Tx: RouteRequest:");
            // Packet type 3 is the value RpmDataOptions names RouteConfirmationRequest.
            RpmExtension.SendRpmMessage(3, routeRequest);
        }
    }
}
