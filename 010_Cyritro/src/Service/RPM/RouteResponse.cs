/*
 * Converts a route response message into one RouteResponseDetail per entry in message order, so
 * callers read decoded status flags instead of raw reason codes.
 */
namespace Cyritro.Service.RPM
{
    public class RouteResponse
    {
        RouteResponseDetail[] responseArray;

        public RouteResponse(RouteResponseSmdp routeResponseSmdp)
        {
            int num = routeResponseSmdp.RoutesResponses.Length;
            this.responseArray = new RouteResponseDetail[num];
            for (int i = 0; i < num; i++)
            {
                responseArray[i] = new RouteResponseDetail(routeResponseSmdp.RoutesResponses[i]);
            }
        }

        public RouteResponseDetail[] ResponseArray
        {
            get { return responseArray; }
        }
    }
}
