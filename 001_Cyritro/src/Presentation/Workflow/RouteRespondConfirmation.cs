/*
 * Asks the driver to accept or decline the route held in WorkflowService.RouteRespondCandidate. It
 * reuses the subscribe-confirmation layout and replaces its prompt text. Accepting calls
 * AcceptRoute unless the accepted-route limit of the fleet is already reached, in which case a
 * popup is shown instead. Declining opens a dialog with five reasons and two buttons, Comment and
 * Confirm. Confirm rejects the candidate directly. Comment opens a second dialog whose Done button
 * rejects it.
 */
using System;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cyritro.Service.Workflow.Data;
using Cyritro.Theme;
using Cyritro.Views;
using Cyritro.Workflow;
using Evteza;
using Android.App;
using System.Collections.Generic;

namespace Cyritro.Presentation.Workflow
{
    public class RouteRespondConfirmation : WorkflowBaseView
    {
        const string TAG = "RouteRespondConfirmation";

        public RouteRespondConfirmation() : base(WorkflowViewId.RouteRespondConfirmation, TAG)
        {
            DelayFinish = true;
        }

        Button acceptButton;
        Button declineButton;
        View rootView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Captured once so the click handlers below use this service instance.
            var wfs = WorkflowService;

            Activity.Title = GetString(Resource.String.routeSearch);
            rootView = inflater.Inflate(Resource.Layout.RouteSubscribeConfirmation, container, false);

            // Names of 16 characters or more are cut to 16 and suffixed with "..." by
            // GetShortenedRouteName.
            rootView.FindViewById<TextView>(Resource.Id.routeName).Text = WorkflowBaseView.GetShortenedRouteName(wfs.RouteRespondCandidate.CompositeId); ;
            rootView.FindViewById<TextView>(Resource.Id.RouteRespondAccept).Text = GetString(Resource.String.pleaseConfirmRoute);

            declineButton = rootView.FindViewById<Button>(Resource.Id.cancelNotificationButton);
            declineButton.Text = GetString(Resource.String.decline);
            acceptButton = rootView.FindViewById<Button>(Resource.Id.acceptNotificationButton);
            // Both branches end with Finish, so the view closes whether the route was accepted or
            // the limit popup was shown.
            acceptButton.Click += (a, b) =>
            {
                // The count is compared with ">=", so accepting is refused once the accepted
                // count reaches the maximum.
                if (wfs.GetAcceptedRouteList().Count >= wfs.Fleet.MaxAcceptedRouteCount)
                {
                    wfs.PopupService.Popup<string>("ERROR", GetString(Resource.String.maxRouteCount));
                }
                else
                {
                    wfs.AcceptRoute(wfs.RouteRespondCandidate);
                }

                Finish();
            };

            declineButton = rootView.FindViewById<Button>(Resource.Id.cancelNotificationButton);
            declineButton.Click += (a, b) =>
            {
                string confirm = Application.Context.GetString(Resource.String.confirm);
                string comment = Application.Context.GetString(Resource.String.commentCaption);
                // Button order here sets the order shown in the dialog. The result is identified
                // by comparing its label text with these strings.
                List<string> commentDialogButtons = new List<string> { comment, confirm };
                string title = Application.Context.Resources.GetString(Resource.String.sendDeclineRouteResponse);
                // Reason strings are kept in this list so the selected index from the dialog can
                // be mapped back to its text.
                List<string> reasons = new List<string>
                {
                    Application.Context.Resources.GetString(Resource.String.respondDeclineReasonOne),
                    Application.Context.Resources.GetString(Resource.String.respondDeclineReasonTwo),
                    Application.Context.Resources.GetString(Resource.String.respondDeclineReasonThree),
                    Application.Context.Resources.GetString(Resource.String.respondDeclineReasonFour),
                    Application.Context.Resources.GetString(Resource.String.respondDeclineReasonFive)
                };

                var dialog = new CommonDialog(title, commentDialogButtons)
                             .AddListView(reasons)
                             .SetTitleBarBackground(Android.Graphics.Color.Orange)
                             .SetBackgroundColor(Android.Graphics.Color.White);

                dialog.ShowDialog((r) =>
                                          {
                                              // Any other button result, such as the dialog
                                              // closing without a recognised label, leaves the
                                              // candidate untouched.
                                              if (r.ButtonResult.Equals(confirm))
                                              {
                                                  var reason = r.SelectedIndex;
                                                  var reasonMsg = reasons[reason];

                                                  wfs.SetCandidateRouteRejected();
                                              }
                                              else if (r.ButtonResult.Equals(comment))
                                              {
                                                  ShowCommentDialog();
                                              }
                                          });

                Finish();
            };

            return rootView;
        }

        /// <summary>
        /// Offers a free-text editor with black text and a single Done button. Only pressing Done
        /// rejects the candidate route. The entered text is not read here.
        /// </summary>
        void ShowCommentDialog()
        {
            string done = Application.Context.GetString(Resource.String.done);
            string title = Application.Context.Resources.GetString(Resource.String.commentCaption);
            List<string> commentDialogButtons = new List<string> { done };

            var dialog = new CommonDialog(title, commentDialogButtons)
                         .SetTitleBarBackground(Android.Graphics.Color.Orange)
                         .SetBackgroundColor(Android.Graphics.Color.White);

            // The editor is added before ShowDialog so it is part of the dialog when it appears.
            dialog.Editors.
                   Add(new CommonDialog.EditorViewDescription
                   {
                       TextColorOverride = Android.Graphics.Color.Black
                   });

            dialog.ShowDialog((r) =>
                {
                    if (r.ButtonResult.Equals(done))
                    {
                        WorkflowService.SetCandidateRouteRejected();
                    }
                });
        }
    }
}
