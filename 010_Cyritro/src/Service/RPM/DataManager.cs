/*
 * Handles inbound "B.101" binary messages by registering a handler with SmdpDispatcher when the
 * object is built. Each message is converted and routed on its PackageType to one of four
 * handlers. Each handler deserializes the payload with BinarySerializer into its own contract type
 * and returns false if that yields nothing usable. Otherwise it shows a popup, replaces the route
 * configuration, updates the route store inherited from RouteMap and the RpmService cache, or
 * unassigns cached routes. The route store's Add and Save are inherited, and Save runs once per
 * confirmation message after all routes are added.
 */
using Evteza.Diagnostics;
using Evteza.Text.Smdp;

namespace Cyritro.Service.RPM
{
    public class DataManager : RouteMap
    {
        private readonly RpmService rpmService;

        internal DataManager(RpmService rpmService)
        {
            this.rpmService = rpmService;

            // The cast means every "B.101" message must arrive as an SmdpBinMessage; any other
            // type throws InvalidCastException. The true/false result of processing is discarded
            // here.
            SmdpDispatcher.This.Add("B.101", (k, s) =>
            {
                var rdm = ((SmdpBinMessage)s).ToRpmDataMessage();//rdm -> rpmDataMessage
                ProcessRpmDataMessage(rdm);
            });
        }

        private bool ProcessRpmDataMessage(SmdpBinMessage rdm)
        {
            // A PackageType with no case here falls through to false and the message is ignored.
            switch (rdm.PackageType)
            {
                case RpmDataOptions.RouteHeaderResponse:
                    return ProcessRouteHeaderResponse(rdm);
                case RpmDataOptions.RouteConfirmationResponse:
                    return ProcessRouteConfirmationResponse(rdm);
                case RpmDataOptions.ConfigurationPush:
                    return ProcessConfigurationPush(rdm);
                case RpmDataOptions.RouteAssignmentChange:
                    return ProcessRouteAssignmentChange(rdm);
            }

            return false;
        }

        private bool ProcessRouteHeaderResponse(SmdpBinMessage rdm)
        {
            RouteHeaderResponseSmdp headerResponseSmdp = BinarySerializer.ToObject<RouteHeaderResponseSmdp>(rdm.Payload);
            // A response without its RouteHeaderResponses array is rejected before RouteHeader is
            // built from it.
            if (headerResponseSmdp == null || headerResponseSmdp.RouteHeaderResponses == null)
            {
                return false;
            }

            var routeHeader = new RouteHeader(headerResponseSmdp);
            Logger.Debug(this, $"RPM B Msg Rx: RouteHeaderResponse: {routeHeader.Route1Name} {routeHeader.Route2Name}");
            rpmService.PopupService.Popup("rpm.route.header.response", routeHeader);
            return true;
        }

        private bool ProcessRouteConfirmationResponse(SmdpBinMessage rdm)
        {
            RouteResponseSmdp routeResponseSmdp = BinarySerializer.ToObject<RouteResponseSmdp>(rdm.Payload);
            if (routeResponseSmdp == null)
            {
                return false;
            }
            // Writes the received route list as protobuf binary to routeAssignment.txt in the
            // config directory. This happens before the cache is touched, so the file reflects the
            // message even if later steps throw.
            BinarySerializer.SaveToFile(RuntimeEnvironment.This.GetConfigFilePath("routeAssignment.txt"), new RouteResponseSmdp() {RoutesResponses = routeResponseSmdp.RoutesResponses });
            var routeResponse = new RouteResponse(routeResponseSmdp);
            // New or updated routes are stored through the inherited Add. Updated routes then go
            // to rpmService.Update, and new or already cached ones to rpmService.Add. For example,
            // NewData alone leads to Add(route) plus rpmService.Add(id), while AlreadyCached alone
            // skips the store and only calls rpmService.Add.
            foreach (var responseDetail in routeResponse.ResponseArray)
            {
                if (responseDetail.NewData || responseDetail.UpdatedRoute)
                {
                    Add(responseDetail.Route);
                }

                if (responseDetail.UpdatedRoute)
                {
                    rpmService.Update(responseDetail.Route.RouteId);
                }
                else if (responseDetail.AlreadyCached || responseDetail.NewData)
                {
                    rpmService.Add(responseDetail.RouteId);
                }
            }
            Save();

            rpmService.PopupService.Popup("rpm.route.confirmation", routeResponse);
            return true;
        }

        private bool ProcessConfigurationPush(SmdpBinMessage rdm)
        {
            ProfileConfigurationSmdp profileConfigSmdp = BinarySerializer.ToObject<ProfileConfigurationSmdp>(rdm.Payload);
            // All four parts of the configuration must be present; a push missing any array is
            // dropped whole and the old Config stays.
            if (profileConfigSmdp == null || profileConfigSmdp.FleetConfigurationSmdp == null || profileConfigSmdp.StopsConfiguration == null ||
                profileConfigSmdp.TasksConfiguration == null)
            {
                return false;
            }
            Logger.Debug(this, $"RPM B Msg Rx: ProfileConfiguration:");
            rpmService.RouteConfig.Config = profileConfigSmdp;
            return true;
        }

        private bool ProcessRouteAssignmentChange(SmdpBinMessage rdm)
        {
            RpmSetRouteStatusSmdp rpmRouteStatusUpdate = BinarySerializer.ToObject<RpmSetRouteStatusSmdp>(rdm.Payload);
            if (rpmRouteStatusUpdate == null)
            {
                return false;
            }
            Logger.Debug(this, $"RPM B Msg Rx: RpmSetRouteStatusSmdp: Enum: {rpmRouteStatusUpdate.rpmRouteStatusEnumSmdp.ToString()}, Txt: {rpmRouteStatusUpdate.strMessage}.");

            // RouteUpdated and any status without a case here change nothing in the cache; only
            // the message text below can still be shown.
            switch (rpmRouteStatusUpdate.rpmRouteStatusEnumSmdp)
            {
                case RpmRouteStatusEnumSmdp.RouteUpdated:
                    break;
                case RpmRouteStatusEnumSmdp.RouteCancelled:
                case RpmRouteStatusEnumSmdp.RouteUnassigned:
                    // The popup is raised once per message with the fixed argument 1, whatever the
                    // number of route ids.
                    rpmService.PopupService.Popup("rpm.route.cancelled", 1);
                    // RouteIds is iterated without a null check, so a cancel or unassign message
                    // must carry it. For each id, the first cached route with that Id is
                    // unassigned, and the break ends that inner search. Ids with no cached route
                    // are skipped.
                    foreach (long routeIdToUnassign in rpmRouteStatusUpdate.RouteIds)
                    {
                        foreach (Route routeCached in rpmService)
                        {
                            if (routeCached.Id == routeIdToUnassign)
                            {
                                routeCached.Unassign();
                                break;
                            }
                        }
                    }
                    break;
            }


            // Any non-empty text is shown as a notification, whatever the status value.
            if (string.IsNullOrEmpty(rpmRouteStatusUpdate.strMessage) == false)
            {
                rpmService.PopupService.Popup("rpm.notification", rpmRouteStatusUpdate.strMessage);
            }

            return true;
        }
    }
}
