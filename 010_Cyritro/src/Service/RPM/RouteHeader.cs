/*
 * Wraps a route header response. Each entry becomes a label, display name, error text and reason
 * code. The first two entries are exposed through fixed accessors, and the names of all entries
 * marked valid are kept as well.
 */
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Service.RPM
{
    public class RouteHeader
    {
        struct RouteResult
        {
            public string Label;
            public string Name;
            public string Result;
            public RpmReasonCodeSmdp code;

        }

        RouteHeader.RouteResult[] routeResults;

        /// <summary>
        /// Display names of entries whose reason code is RouteValid, in response order.
        /// </summary>
        private string[] validRouteNames;

        private RouteHeaderResponseSmdp header;

        public RouteHeader(RouteHeaderResponseSmdp routeHeaderResponse)
        {
            this.header = routeHeaderResponse;
            var listValidRouteNames = new List<string>();
            // One slot per response entry, filled in order by the loop counter.
            this.routeResults = new RouteHeader.RouteResult[header.RouteHeaderResponses.Length];
            int i = 0;
            foreach (RouteHeaderInfoSmdp hi in header.RouteHeaderResponses)
            {
                RouteHeader.RouteResult rr;
                rr = new RouteResult();
                rr.Label = "Route:";
                rr.Name = hi.RouteDisplayName;
                rr.Result = hi.ErrorInfo.ErrorMessage;
                // A null reason code leaves code at the enum's default value.
                if (hi.ErrorInfo.ReasonCode != null) rr.code = (RpmReasonCodeSmdp)hi.ErrorInfo.ReasonCode;
                switch (rr.code)
                {
                    case RpmReasonCodeSmdp.RouteValid:
                        listValidRouteNames.Add(rr.Name);
                        break;
                }
                routeResults[i++] = rr;
            }
            this.validRouteNames = listValidRouteNames.ToArray();
        }

        public string Route1Label
        {
            // Each Route1/Route2 accessor returns an empty string when the response has too few
            // entries for its index. Entries past the second are reachable only through
            // RouteIdStrings.
            get { return routeResults.Length > 0 ? routeResults[0].Label : string.Empty; }
        }
        public string Route2Label
        {
            get { return routeResults.Length > 1 ? routeResults[1].Label : string.Empty; }
        }
        public string Route1Name
        {
            get { return (routeResults.Length > 0) ? routeResults[0].Name : string.Empty; }
        }
        public string Route2Name
        {
            get { return (routeResults.Length > 1) ? routeResults[1].Name : string.Empty; }
        }
        public string Route1Result
        {
            get { return (routeResults.Length > 0) ? routeResults[0].Result : string.Empty; }
        }
        public string Route2Result
        {
            get { return (routeResults.Length > 1) ? routeResults[1].Result : string.Empty; }
        }
        public string[] RouteIdStrings
        {
            get { return this.validRouteNames; }
        }
    }
}
