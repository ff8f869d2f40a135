/*
 * Decodes one route response entry into a route id, optional route data, an error message and
 * status flags set from the entry's reason code.
 */
namespace Cyritro.Service.RPM
{
    public class RouteResponseDetail
    {
        RouteSmdp route;
        long routeId;
        string errorMessage;
        bool newData;
        bool alreadyCached;
        bool updatedRoute;
        bool assigned;
        public RouteResponseDetail(RouteResponseInfoSmdp info)
        {
            // The id comes from the attached route when there is one, otherwise from the entry's
            // own RouteId.
            routeId = info.Route != null ? info.Route.RouteId : (long)info.RouteId;
            route = info.Route;
            // A missing ErrorInfo yields an empty message rather than null.
            errorMessage = info.ErrorInfo == null ? string.Empty : info.ErrorInfo.ErrorMessage;
            if (info.ErrorInfo != null && info.ErrorInfo.ReasonCode != null)
            {
                // At most one case applies. Example: RouteAssigned with route data sets Assigned
                // and NewData; without data but with an id it sets Assigned and AlreadyCached.
                // Codes not listed leave every flag false.
                switch (info.ErrorInfo.ReasonCode.Value)
                {
                    case RpmReasonCodeSmdp.RouteDataIncluded:
                    case RpmReasonCodeSmdp.NewData:
                        newData = true;
                        return;
                    case RpmReasonCodeSmdp.RouteAssigned:
                        assigned = true;
                        if (route != null) newData = true;
                        else if (info.RouteId != null) alreadyCached = true;
                        return;
                    case RpmReasonCodeSmdp.RouteNotChanged:
                        alreadyCached = true;
                        break;
                    case RpmReasonCodeSmdp.RouteUpdated:
                        updatedRoute = true;
                        break;
                }
            }
        }

        public RouteSmdp Route
        {
            get { return route; }
        }
        public string ErrorMessage
        {
            get { return errorMessage; }
        }

        public long RouteId
        {
            get { return routeId; }
        }

        public bool NewData
        {
            get { return newData; }
        }

        public bool AlreadyCached
        {
            get { return alreadyCached; }
        }

        public bool UpdatedRoute
        {
            get { return updatedRoute; }
        }

        public bool Assigned
        {
            get { return assigned; }
        }
    }



}
