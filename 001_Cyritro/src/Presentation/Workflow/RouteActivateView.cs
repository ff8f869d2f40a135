/*
 * Screen shown while a route is being activated: it displays the activated route's shortened name
 * and an animated activating message. OnCreateView subscribes to three events: an error response,
 * route started and instance data invalid. A started route simply finishes the screen, while
 * either error path calls ShowView for RouteRequest on the UI thread and then finishes. Finish
 * removes all three subscriptions.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using Evteza.RunTime;
using Cyritro.Service.Workflow.Data;
using Cyritro.Workflow;
using Android.Util;
using Cyritro;
using System;


namespace Cyritro.Presentation.Workflow
{
  public class RouteActivateView : WorkflowBaseView
  {
    #region Member Variables
    private const string TAG = "RouteActivateView";

    private View rootView;

	private TextView Activating;
	private TextView routeName;

	protected ListView acceptedRoutesListView;
    #endregion

    #region Public Methods
    public RouteActivateView()
        : base((int)Cyritro.Presentation.RpmViews.RouteActivate, TAG)
    { }
	#endregion

	#region Override
	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);

        // ActivatedRouteHeader is read before inflating, so the service must already hold an
        // activated route when this view is created.
        var routeNameHeader = WorkflowService.ActivatedRouteHeader.CompositeId;

		Activity.Title = GetString(Resource.String.RouteActivateShort);
		rootView = inflater.Inflate(Resource.Layout.RouteActivateView, container, false);

		routeName = rootView.FindViewById<TextView>(Resource.Id.routeName);

		routeName.Text = GetShortenedRouteName(routeNameHeader);

		Activating = rootView.FindViewById<TextView>(Resource.Id.activateText);
		SetUpActivatingView();

		TextView dateText = rootView.FindViewById<TextView>(Resource.Id.routeName);
       
        // The handlers are attached on every OnCreateView call and detached only in Finish.
        WorkflowMenu.ErrorResponseSmdp += OnErrorResponse;
        WorkflowService.RouteStarted += RouteReadyToStart;

		// Route update message is Successful but actually route has been removed.
		WorkflowService.InstanceDataInvalidEvent += OnErrorResponse;


		return rootView;
    }

	private void SetUpActivatingView()
	{
		Activating.Text = Resources.GetString(Resource.String.RouteMessageActivating);

		// The slide_in_out animation is loaded from the application context and started once on
		// the message text.
		var a = Android.Views.Animations.AnimationUtils.LoadAnimation(
			Android.App.Application.Context, Resource.Animation.slide_in_out);

		Activating.StartAnimation(a);
	}

	private void OnErrorResponse(object sender, EventArgs e)
	{
		// The view change is posted to the UI thread, while Finish runs straight away on the
		// thread that raised the event.
		UIThreadRunnable.RunOnUiThread(() =>
		{
			jd.ShowView((int)RpmViews.RouteRequest);
		});
		Finish();
	}

	#region Private Methods

	private void RemoveHandlers()
    {
		WorkflowMenu.ErrorResponseSmdp -= OnErrorResponse;
		WorkflowService.RouteStarted -= RouteReadyToStart;
		WorkflowService.InstanceDataInvalidEvent -= OnErrorResponse;
	}

	private void RouteReadyToStart(object sender, EventArgs e)
    {
        Finish();
    }

    /// <summary>
    /// Handlers are removed before the base finish, so no further workflow events reach this view.
    /// </summary>
    public override void Finish()
    {
        RemoveHandlers();

        base.Finish();
    }
    #endregion
    #endregion
  }
}
