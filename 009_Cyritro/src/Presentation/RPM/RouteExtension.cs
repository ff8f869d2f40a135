/*
 * Extension methods that move a route forward after a task submit. They report status, mark the
 * current stop departed, and then either show a route-complete view or increment StopIndex and
 * show view 314.
 */
using Cyritro.Service.RPM;
using Cyritro.Views;

namespace Cyritro.Presentation.RPM
{
	public static class RouteExtension
	{
		/// <summary>
		/// Returns false unless the route is on its last stop or editing the end-of-trip summary. A
		/// true result means a view has been shown, and callers must not advance the stop index.
		/// </summary>
		public static bool ShowRouteComplete (this Route route, IViewManager viewManager)
		{
			if (!route.OnLastStop && !route.EditingEndOfTripSummary) {
				return false;
			}

			if (route.RequireEndOfTripSummary) {
				viewManager.ShowView (320, null);
			} else {
				viewManager.ShowView (317, null);
			}
			return true;
		}

		public static void ProcessMultiTaskSubmit (this Route route, IViewManager viewManager)
		{
			OutboundEvent.This.SendMultiStatusMessage (route.CurrentStop);
			route.CurrentStop.Departed ();

			if (route.ShowRouteComplete (viewManager)) {
				return;
			}

			//Same as Payload State Reason Submit
			route.StopIndex++;
			viewManager.ShowView (314, null);
		}

		public static void ProcessPayloadStateSubmit(this Route route, IViewManager viewManager, int index, string stateText)
		{
			Stop stop = route.CurrentStop;
			Payload payload = stop.CurrentTask.Payload;
			string[] reasonTitles = stop.CurrentTask.ReasonTitles;
			// The reason title is used only when index is in range. For example, index -1, or
			// index 3 with three titles, gives an empty title.
			string title = ((index > -1) && (reasonTitles.Length > index)) ? reasonTitles[index] : string.Empty;
			payload.SetStateReason (stateText, title);
			payload.Confirmed = true;
			// Editing the summary returns to view 320 without sending status. A Final stop opens
			// view 316 without departing. Only other stops send status for every task and depart.
			if (route.EditingEndOfTripSummary) {
				viewManager.ShowView (320, null);
			} else if (stop.Variant == Stop.Variety.Final) {
				viewManager.ShowView (316, null);
			} else {
				foreach (Task task in stop.TaskList) {
					task.SendStatus (route.Id, stop.Id);
				}
				stop.Departed ();
				// When GenEd is set, the stop is departed but no next view is chosen.
				if (route.GenEd) {
					return;
				}
				if (route.ShowRouteComplete (viewManager)) {
					//do nothing
				} else {
					//Same as ProcessMultiTaskSubmit
					route.StopIndex++;
					viewManager.ShowView (314, null);
				}
			}
		}
	}
}
