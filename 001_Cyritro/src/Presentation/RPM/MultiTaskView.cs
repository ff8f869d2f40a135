/*
 * Shows one list row per task of the current stop, lets the user open each task for editing, and
 * then submits all the tasks together. InitList builds the rows on the first pass. On later
 * rebuilds it copies back only the state of the row last opened, which is tracked in
 * lastListViewPosition. Submitting requires ConfirmAllStatusSet to accept the rows; the screen
 * then closes and hands off to the active route.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using System.Collections.Generic;

using Cyritro.Presentation;
using Cyritro.Service.RPM;
using Cyritro.Service.ELD;
using Cyritro.Service;
using String = System.String;
using RPM = Cyritro.Presentation.RPM;
using Cyritro.Views;

namespace Cyritro.Presentation.RPM
{
    class MultiTaskView : RpmBaseView
    {
        private const string TAG = "MultiTaskView";

        View   rootView;
        TextView schoolTitle;
        ListView listViewLayout;
        Button btnSubmit;
        int lastListViewPosition;
        private List<ReportEntry> entrylist;

        public MultiTaskView()
            : base(316, "MultiTaskView")
        {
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
            this.rootView = inflater.Inflate(Resource.Layout.rpm_multitask, container, false);
            this.btnSubmit = rootView.FindViewById<Button>(Resource.Id.buttonSignInLog);
            this.schoolTitle = rootView.FindViewById<TextView>(Resource.Id.schoolTitle);
            schoolTitle.Text = Stop.Name;
            
            InitButtons();
            InitList();
            return rootView;
        }

        private void InitButtons()
        {
            btnSubmit.Click += (a, b) =>
            {
                // Nothing happens when ConfirmAllStatusSet rejects the rows; otherwise the screen
                // is finished before the route processes the submission.
                if (ConfirmAllStatusSet(entrylist))
                {
                    Finish();
                    ActiveRoute.ProcessMultiTaskSubmit(jd);
                }
            };
        }

        private void InitList()
        {
            // A value of -1 means no row has been opened yet, and each row starts with the payload
            // name and a null value. The list field outlives the inflated view, so a rebuild after
            // editing keeps the earlier rows.
            if (-1 == lastListViewPosition)
            {
                for(int i =0; i<Stop.TaskList.Count; i++)
                {
                    Task curTask = Stop.TaskList[i];
                    entrylist.Add(new ReportEntry { key = curTask.Payload.Name, value = null });
                }
            }
            else
            {
                // For example, after the user edits the third task, lastListViewPosition is 2 and
                // only row 2 takes that payload's StateOrReasonText.
                entrylist[lastListViewPosition].value = Stop.TaskList[lastListViewPosition].Payload.StateOrReasonText;
            }

            listViewLayout = rootView.FindViewById<ListView>(Resource.Id.reportListLayout);
            ReportAdapterEx adapter = new ReportAdapterEx(this.Activity, entrylist, Resource.Layout.rpm_multitask_item);
            adapter.DefaultValueColor = Android.App.Application.Context.Resources.GetColor(Resource.Color.DarkOrange);
            adapter.DefaultValueText = GetString(Resource.String.rpm_multitask_default_listview_item);
            listViewLayout.Adapter = adapter;
            listViewLayout.ItemClick += this.OnListItemClicked;
        }

        private void OnListItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            // If the stop refuses the task at that position, the click is ignored and the
            // remembered row stays unchanged. Otherwise the row is remembered for the next
            // InitList and view 315 is shown.
            if(!Stop.SetCurrentTask(e.Position)) return;

            lastListViewPosition = e.Position;
            jd.ShowView(315);
        }
    }
}
