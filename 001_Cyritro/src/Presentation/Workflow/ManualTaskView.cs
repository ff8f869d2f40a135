/*
 * Fragment for one manual workflow task. After the base call and the RouteRequired check, it
 * inflates the action layout into the root and binds the header, body and footer. It then reads
 * "taskIndex" from the arguments and takes that ManualTask from the active route's
 * ManualTasksHolder. Only when the task has a workflow action does it wire the close button, build
 * the action fields and resize the header. Closing returns to the manual tasks menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cyritro.Service;
using Cyritro.Service.Workflow.Data;
using Cyritro.Workflow;
using Cyritro.Presentation;
using Android.Graphics;
using Cyritro.Theme;
using Evteza.RunTime;

namespace Cyritro.Presentation.Workflow
{
	class ManualTaskView : BaseTaskView
	{
		List<Android.Views.View> views = new List<Android.Views.View>();

		View actionView;
		ImageView btnClose;

		public ManualTaskView() : base(Evteza.RunTime.ViewId.WorkflowManualTask, "ManualTaskView", Resource.Layout.WorkflowManualTask) { }
		
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView (inflater, container, savedInstanceState);

			// Unlike StopView, the route check runs after the base call.
			if (RouteRequired)
			    return null;

			rootLayout = rootView.FindViewById<LinearLayout> (Resource.Id.root_layout);

			actionView = inflater.Inflate (Resource.Layout.WorkflowManualTaskAction, container, false);
			LinearLayout actionLayout = actionView.FindViewById<LinearLayout> (Resource.Id.root_layout);
			rootLayout.AddView (actionLayout);

			headerLayout = actionView.FindViewById<LinearLayout> (Resource.Id.headerlayout);
			headerLayout.SetBackgroundColor (Resources.GetColor (Resource.Color.workflowManualTaskHeader));
			bodyLayout = actionView.FindViewById<LinearLayout> (Resource.Id.bodyLayout);
			footerLayout = actionView.FindViewById<LinearLayout> (Resource.Id.footerLayout);

			Activity.Title = GetString (Resource.String.WF_Dashboard);

			// A missing argument yields -1, which is passed to GetTask as it is.
			int taskIndex = ((int)this.Arguments.GetInt ("taskIndex", -1));
			ManualTasksHolder tasksHolder = ActiveRoute.ManualTasksHolder;
			
			baseTask = tasksHolder.GetTask(taskIndex) as ManualTask;
			
			// A task without a workflow action is shown without a close button handler, action
			// fields or header sizing.
			if (baseTask.WorkflowAction == null) return rootView;
		
			InitCloseButton ();
			BuildActionFields ();
			
			LinearLayout.LayoutParams headerLp = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, (int)Resources.GetDimension(Resource.Dimension.action_field_blip_size), 0f);
			// The negative margins, in pixels, push the header 4 past the parent's left, top and
			// right edges.
			headerLp.SetMargins (-4, -4, -4, 0);   // left, top, right, bottom
			headerLayout.LayoutParameters = headerLp;

			return rootView;
		}

		void InitCloseButton()
		{
			LinearLayout btnCloseView = headerLayout.FindViewById<LinearLayout> (Resource.Id.onCloseView);
			btnClose = btnCloseView.FindViewById<ImageView> (Resource.Id.onClosePopup);
			if (btnClose == null)
				return; 
			btnClose.Click += OnButtonCloseClick;

			// The close button is hidden when more than one field is displayed at position BOTH.
			// It stays visible with zero or one.
			int fieldCount = baseTask.WorkflowAction.ActionFields.Count (x => x.ActionFieldDisplayPosition == ActionFieldDisplayPosition.BOTH);
			btnClose.Visibility = (fieldCount > 1) ? ViewStates.Gone : ViewStates.Visible;
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);

			// The flag icon is set after the base call, which is where the menu is expected to be
			// inflated.
			IMenuItem menuRoute = menu.FindItem(Resource.Id.menu_set_flag);
			menuRoute.SetIcon (Resource.Drawable.flag);
		}

		void OnButtonCloseClick(object sender, EventArgs e)
		{
			ReturnToManualTasksMenu();
		}
	}
}
