/*
 * Lists every payload of the active route with its current state at the end of a trip and lets the
 * user reopen any payload's task for editing. Clicking a row finds the task that carries the
 * payload, snapshots its state into initialState and opens view 315. When the view is rebuilt,
 * InitList snapshots the edited task into finalState and refreshes that row. Once
 * ConfirmAllStatusSet accepts the rows, Submit passes both dictionaries to the route menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Cyritro.Presentation;
using Cyritro.Service.RPM;
using Cyritro.Service;
using Cyritro.Service.ELD;

using String = System.String;
using RPM = Cyritro.Presentation.RPM;
using Cyritro.Views;

namespace Cyritro.Presentation.RPM
{
    class RouteSummaryView : RpmBaseView
    {
        private const string TAG = "RouteSummaryView";

        View rootView;
        Button btnSubmit;
        ListView listViewLayout;
        /// <summary>
        /// Both dictionaries are keyed by payload id. initialState keeps the first state seen for
        /// each payload and finalState keeps the latest, so a payload edited twice compares its
        /// state before the first edit with its state after the second.
        /// </summary>
        Dictionary<long, PayloadStatus> initialState;
        Dictionary<long, PayloadStatus> finalState;
        int lastListViewPosition;
        private List<ReportEntry> entrylist;

        public RouteSummaryView()
            : base(320, "RouteSummaryView")
        {
            initialState = new Dictionary<long, PayloadStatus>();
            finalState = new Dictionary<long, PayloadStatus>();
            lastListViewPosition = -1;
            entrylist = new List<ReportEntry>();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater,
                                                                        Android.Views.ViewGroup container,
                                                                        Android.OS.Bundle savedInstanceState)
        {
            if (RouteRequired) return null;   // if no route, return disabled page

            base.OnCreateView(inflater, container, savedInstanceState);

            this.Activity.Title = GetString(Resource.String.rpm_title_current_route);
            this.rootView = inflater.Inflate(Resource.Layout.rpm_route_summary, container, false);
            this.btnSubmit = rootView.FindViewById<Button>(Resource.Id.buttonSignInLog);
            TextView specificTitle = rootView.FindViewById<TextView>(Resource.Id.specificTitle);
            specificTitle.Text = string.Format (GetString (Resource.String.rpm_manage_routes_specific_title_fmt), ActiveRoute.NameShort);
            InitButtons();
            InitList();

            return rootView;
        }

        private void InitButtons()
        {
            btnSubmit.Click += (a, b) =>
            {
                if (ConfirmAllStatusSet(entrylist))
                {
                    Finish();
                    var hook = (RpmPlugin)plugin;
                    hook.RpmMenu.ProcessEndOfTripSubmit(initialState, finalState); 
                }
            };
        }

        private void InitList()
        {
            // On the first build there is one row per payload, in the order of
            // ActiveRoute.Payloads.Values. OnListItemClick and the adapter's Payloads rely on that
            // same order to map a position to a payload.
            if (-1 == lastListViewPosition)
            {
                foreach (var payload in ActiveRoute.Payloads.Values)
                {
                    entrylist.Add(new ReportEntry { key = payload.Name, value = payload.StateOrReasonText });
                }
            }
            else
            {
                // On a rebuild after editing, Task is the task opened by the last click, so its
                // current state becomes the final state for that payload.
                RecordFinal(ActiveRoute.CurrentStop.Id, Task.Id, Task.Payload.Id, Task.ChosenStatusId, Task.ChosenReasonId, Task.ActualValueText);

                entrylist[lastListViewPosition].value = Task.Payload.StateOrReasonText;
            }

            listViewLayout = rootView.FindViewById<ListView>(Resource.Id.reportListLayout);
            ReportAdapterRpm adapter = new ReportAdapterRpm(this.Activity, entrylist, Resource.Layout.rpm_multitask_item);
            adapter.ValueColorAffirmative = Resources.GetColor(Resource.Color.okGreen);
            adapter.ValueColorNegative = Resources.GetColor(Resource.Color.errorRed);
            adapter.Payloads = ActiveRoute.Payloads.Values.ToArray();
            listViewLayout.Adapter = adapter;
            listViewLayout.ItemClick += this.OnListItemClick;
        }

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Row positions follow the Payloads.Values order, so e.Position picks the payload
            // shown on that row.
            ActiveRoute.EditingEndOfTripSummary = true;
            Payload[] allPayloads = ActiveRoute.Payloads.Values.ToArray();
            Payload selPayload = allPayloads[e.Position];
            Stop stopSource = null;
            int selTaskIndex = 0; 
            int selStopIndex = 0;
            // Searches stops from last to first and tasks from first to last, taking the first
            // match. For example, if the payload is on stop 1 task 2 and on stop 3 task 0, stop 3
            // task 0 is chosen. With no match, both indices stay 0.
            for (int i = ActiveRoute.StopList.Count - 1; i >= 0; i--)
            {
                Stop curStop = ActiveRoute.StopList[i];
                for (int j = 0; j < curStop.TaskList.Count; j++)
                {
                    Task curTask = curStop.TaskList[j];
                    if (curTask.Payload.Id == selPayload.Id)
                    {
                        selStopIndex = i;
                        selTaskIndex = j;
                        stopSource = curStop;
                        break;
                    }
                }
                if (stopSource != null)
                {
                    break;
                }
            }
            ActiveRoute.StopIndex = selStopIndex;
            // The editing flag and stop index are already set when SetCurrentTask refuses the
            // task; in that case nothing is recorded and no view opens.
            if (!ActiveRoute.CurrentStop.SetCurrentTask(selTaskIndex)) return;

            RecordInitial(ActiveRoute.CurrentStop.Id, Task.Id, Task.Payload.Id, Task.ChosenStatusId, Task.ChosenReasonId, Task.ActualValueText);
            lastListViewPosition = e.Position;
            jd.ShowView(315);
        }

        /// <summary>
        /// Adds an entry only when the payload has none yet, so later reopenings do not overwrite
        /// the original state.
        /// </summary>
        void RecordInitial(long stopId, long taskId, long payloadId, int? taskStatus, int? statusReason, String taskActualValue)
        {
            if (!initialState.ContainsKey(payloadId)) initialState.Add(payloadId,
                                          new PayloadStatus(stopId, taskId, payloadId, taskStatus, statusReason, taskActualValue));
        }

        /// <summary>
        /// Replaces any earlier entry, so the last edit wins.
        /// </summary>
        void RecordFinal(long stopId, long taskId, long payloadId, int? taskStatus, int? statusReason, String taskActualValue)
        {
            if (finalState.ContainsKey(payloadId)) finalState.Remove(payloadId);
            finalState.Add(payloadId, new PayloadStatus(stopId, taskId, payloadId, taskStatus, statusReason, taskActualValue));
        }
    }
}
