/*
 * Shows the names and result text of two requested routes from the service's route header and lets
 * the user confirm or cancel. Confirming sends the header's route id strings as a route request
 * and shows a long pending toast. Cancelling shows view 300.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation;
using Cyritro.Service;
using Cyritro.Service.RPM;
using Cyritro.Service.RPM;
using RPM = Cyritro.Presentation.RPM;
using String = System.String;
using Cyritro.Views;

namespace Cyritro.Presentation.RPM
{
	public class RouteConfirmView : RpmBaseView
	{
        private const string TAG = "RouteConfirmView";

        View rootView;
		Button btnConfirm;
        Button btnCancel;
		TextView route1Name;
		TextView route2Name;
		TextView route1Status;
		TextView route2Status;
		RouteHeader routeHeader;

		public RouteConfirmView()
			: base(301, "RouteConfirmView")
		{
			DelayFinish = true; // to let the toast show
		}

		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater,
			Android.Views.ViewGroup container,
			Android.OS.Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			this.Activity.Title = GetString(Resource.String.rpm_route_confirmation);
			this.rootView = inflater.Inflate(Resource.Layout.rpm_route_confirm, container, false);
			this.btnConfirm = rootView.FindViewById<Button>(Resource.Id.btn_confirm_route);
            this.btnCancel = rootView.FindViewById<Button>(Resource.Id.btnCancel);
			// The handlers are attached before the route text views are looked up. They read
			// routeHeader only when clicked, after OnCreateView has stored it.
			InitButtons();

			route1Name = rootView.FindViewById<TextView>(Resource.Id.textview_route_1_name);
			route2Name = rootView.FindViewById<TextView>(Resource.Id.textview_route_2_name);
            route1Status = rootView.FindViewById<TextView>(Resource.Id.textview_route_1_desc);
            route2Status = rootView.FindViewById<TextView>(Resource.Id.textview_route_2_desc);

			routeHeader = RpmService.RouteHeader;
			SetRouteHeader(routeHeader);
			return rootView;
		}

		private void InitButtons()
		{
			btnConfirm.Click += (a, b) =>
			{
				// An empty id list sends nothing and shows no toast. Confirming does not close the
				// screen itself.
				if (routeHeader.RouteIdStrings.Length== 0) return;

				Cyritro.Service.RPM.RouteRequest.This.SendRouteRequest(routeHeader.RouteIdStrings);

				var toast = PopupToast.MakeText(Android.App.Application.Context, GetString(Resource.String.rpm_route_request_pending),
				                                GetString(Resource.String.rpm_route_request_pending_message), ToastLength.Long);
				toast.Show();
			};

            btnCancel.Click += (a, b) =>
            {
                jd.ShowView(300);
            };
		}

		/// <summary>
		/// Copies the two route names and their results into the text views; a null header leaves
		/// them as inflated.
		/// </summary>
		public void SetRouteHeader(RouteHeader routeHeader)
		{
		    if (routeHeader == null) return;
			route1Name.Text = routeHeader.Route1Name;
			route2Name.Text = routeHeader.Route2Name;
			route1Status.Text = routeHeader.Route1Result;
			route2Status.Text = routeHeader.Route2Result;
		}
	}
}
