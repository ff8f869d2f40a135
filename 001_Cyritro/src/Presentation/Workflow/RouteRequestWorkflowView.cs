/*
 * Route request screen with two tabs, accepted routes and new assignments, sharing one ListView.
 * OnResume subscribes to the route-message state and the auto-accept setting event, then calls
 * RefreshData. RefreshData styles the tab buttons and sets what is visible (InitButtons), then
 * rebuilds the list adapter for the current tab (InitList). Tab clicks and both events call the
 * same refresh, and OnPause removes the subscriptions. Row clicks store the chosen route as the
 * service's RouteRespondCandidate and call ShowView with a screen that depends on the tab and the
 * route's status.
 */
using Evteza;
using Evteza.RunTime;
using Cyritro.Service.Workflow.Data;
using Cyritro.Workflow;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Cyritro.Theme;

using Cyritro;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace Cyritro.Presentation.Workflow
{
  public class RouteRequestWorkflowView : WorkflowBaseView
  {
    #region Member Variables
	
	private IMenuItem menuItem;

    private View rootView;

	private Button btnAcceptedRoutes;
	private TextView assignedRoutesTextView;
	private RelativeLayout btnNewAssignments;
	private ImageButton btnSearchRoutes;

	/// <summary>
	/// Both states are looked up by key once, when the view object is constructed.
	/// </summary>
	private BoolState RouteMessage = StateService.This.Find<BoolState>("workflow.route.message");
	private BoolState LogonState = StateService.This.Find<BoolState>("login");
	/// <summary>
	/// Starts as AcceptedRoutes, the enum's first value, so the first refresh shows accepted
	/// routes.
	/// </summary>
	private TabView tabView;
	private TextView driverNameText;

	// test code
	private View routeAcceptedRowView;
	private TextView tvRouteAccepted;

	private TextView tvNoRouteFound;
	protected ListView routesListView;

	private enum TabView
	{
		AcceptedRoutes,
		NewAssignments,
	};

    #endregion

    #region Public Methods
    public RouteRequestWorkflowView()
        : base((int)Cyritro.Presentation.RpmViews.RouteRequest, typeof(RouteRequestWorkflowView).Name)
    {
        DelayFinish = true;
    }
	#endregion

	#region Override

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);

		Activity.Title = GetString(Resource.String.RouteRequest);

		rootView = inflater.Inflate(Resource.Layout.RouteRequestLayout, container, false);

		btnSearchRoutes = rootView.FindViewById<ImageButton>(Resource.Id.searchRoutesButton);

		btnAcceptedRoutes = rootView.FindViewById<Button>(Resource.Id.acceptedRoutes);
		btnNewAssignments = rootView.FindViewById<RelativeLayout>(Resource.Id.newAssignments);
		assignedRoutesTextView = rootView.FindViewById<TextView>(Resource.Id.newAssignmentsTV);

		routeAcceptedRowView = inflater.Inflate(Resource.Layout.RouteRequestRowLayout, container, false);

		// test project 
		routesListView = rootView.FindViewById<ListView>(Resource.Id.routesListView);
		tvRouteAccepted = routeAcceptedRowView.FindViewById<TextView>(Resource.Id.customDate);
		tvRouteAccepted.Text = "Jane Doe";

		// The driver name line is filled in only when the login state is true.
		if (LogonState.Value)
        {
			driverNameText = rootView.FindViewById<TextView>(Resource.Id.driverName);
			driverNameText.Text = GetString(Resource.String.Driver) + " " + WorkflowService.DriverName;
			driverNameText.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.WorkflowTextColor);
        }

		tvNoRouteFound = rootView.FindViewById<TextView>(Resource.Id.tvNoRouteFound);
		tvNoRouteFound.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.WorkflowTextColor);

		// These click handlers are attached on every OnCreateView call and are never removed.
		btnAcceptedRoutes.Click += (sender, e) => OnAcceptedClick(sender, e);
		btnNewAssignments.Click += (sender, e) => OnAssignedClick(sender, e);
        btnSearchRoutes.Click += (o, args) =>
        {
            jd.ShowView((int)RpmViews.RouteSearch);
        };

        return rootView;
	}

    public override void OnResume()
    {
		base.OnResume();
		// Paired with the removals in OnPause, so events only refresh the list while the view is
		// resumed.
		RouteMessage.StateChanged += RouteMessageEventHandler;
        WorkflowFleetSettings.RouteAutoAcceptSetting += OnRouteAutoAcceptSetting;
        RefreshData();
    }
    public override void OnPause()
    {
		RouteMessage.StateChanged -= RouteMessageEventHandler;
        WorkflowFleetSettings.RouteAutoAcceptSetting -= OnRouteAutoAcceptSetting;
        base.OnPause();
    }
    #endregion
    #region Private Methods

    private void RouteMessageEventHandler(bool obj)
	{
		// The state change can be raised off the UI thread, so the refresh is posted to it.
		UIThreadRunnable.RunOnUiThread(() => RefreshData());	
	}

	public override void OnPrepareOptionsMenu(IMenu menu)
	{
		SetGroupMenuVisibility(menu, Resource.Id.GroupGPS, false);

		menuItem = menu.FindItem(Resource.Id.menuRoute);

		// base.OnPrepareOptionsMenu runs only when the menu contains the route item.
		if (menuItem != null)
		{

            menuItem.SetIcon(Resources.GetDrawable(Resource.Drawable.RM_stop_button_pressed));
            
			base.OnPrepareOptionsMenu(menu);
		}
	}


	#region EventHandlers
	private void OnAcceptedClick(object sender, EventArgs e)
    {
        // Only show Accepted Route
        if (jd.ViewId != (int)RpmViews.RouteRequest)
        {
            jd.ShowView((int)RpmViews.RouteRequest);
        }
		
		tabView = TabView.AcceptedRoutes;
		RefreshData();
	}

	private void OnAssignedClick(object sender, EventArgs e)
	{
		// Show New Assignment
		tabView = TabView.NewAssignments;
		RefreshData();
	}

    private void OnRouteAutoAcceptSetting(object sender, EventArgs e)
    {  
        RefreshData();
    }

    #endregion

    /// <summary>
    /// On the accepted tab, Activate is allowed only when no accepted route is activated or
    /// started. On the assignments tab, the respond flag is set instead. The assigned list is
    /// fetched for both tabs because it drives the count badge.
    /// </summary>
    private void InitList()
	{
        List<RouteHeaderSmdp> fleetRouteList = null;
        List<RouteHeaderSmdp> assignedList = WorkflowService.GetAssignedRouteList();

		bool showActivateRouteButton = false;
		bool showRespondButton = false;

		switch (tabView)
		{
            case TabView.AcceptedRoutes:
                fleetRouteList = WorkflowService.GetAcceptedRouteList();
				showActivateRouteButton = !ContainsActiveRoute(fleetRouteList);
                break;
            case TabView.NewAssignments:
                fleetRouteList = assignedList;
				showRespondButton = true;
                break;
        }

        TextView noResultsView = rootView.FindViewById<TextView>(Resource.Id.tvNoRouteFound);
        // The no-route message is shown when the tab's list is null or empty.
        noResultsView.Visibility = (fleetRouteList != null && fleetRouteList.Count > 0) ? ViewStates.Gone : ViewStates.Visible;

		TextView newAssignmentCount = rootView.FindViewById<TextView>(Resource.Id.newAssignmentsCount);
		// The badge shows the count, e.g. three assignments show "3", and it is hidden at zero.
		newAssignmentCount.Visibility = assignedList.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
		newAssignmentCount.Text = assignedList.Count > 0 ? assignedList.Count.ToString() : string.Empty;

		// A new adapter is built on every refresh, and ItemClick is removed before it is added, so
		// repeated refreshes keep exactly one handler.
		routesListView.Adapter = new AcceptedRoutesRowAdapter(this.Activity, fleetRouteList, showActivateRouteButton, showRespondButton);
		routesListView.ItemClick -= OnListItemClick;
		routesListView.ItemClick += OnListItemClick;
    }

	private bool ContainsActiveRoute(List<RouteHeaderSmdp> items)
	{
		// True when any route is activated or started.
		var result = items.FindAll(x => x.EventStatus == EventStatus.RouteActivated || x.EventStatus == EventStatus.RouteStarted);
		return result.Count > 0;
	}

	private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
	{
		WorkflowService service = WorkflowService;
		// The accepted list is fetched again at click time, so e.Position indexes the service's
		// current list, which must match the list the adapter was built from.
		List<RouteHeaderSmdp> items = service.GetAcceptedRouteList();
		switch (tabView)
		{
			case TabView.AcceptedRoutes:

				var status = items[e.Position].EventStatus;
				bool isActiveRoute = (status == EventStatus.RouteActivated || status == EventStatus.RouteStarted);
				// For an active route, the candidate is the service's ActivatedRouteHeader and the
				// screen is RouteResponse; otherwise it is the clicked header and RouteAccepted.
				// For example, clicking a RouteStarted row opens RouteResponse.
				RouteHeaderSmdp item = isActiveRoute ? service.ActivatedRouteHeader : items[e.Position];
				int viewId = isActiveRoute ? (int)RpmViews.RouteResponse : (int)RpmViews.RouteAccepted;
				service.RouteRespondCandidate = item;
				jd.ShowView(viewId);
				break;
			case TabView.NewAssignments:
				// The position indexes a freshly fetched assigned list.
				service.RouteRespondCandidate = service.GetAssignedRouteList()[e.Position];
				jd.ShowView((int)RpmViews.RouteNew);
				break;
		}
	}
	
	private void SetImage(Button button, int drawable)
	{
		button.SetBackgroundResource(drawable);
	}

	private void SetButtonText(Button button, Color textColor)
	{
		button.SetTextColor(textColor);
	}


 #region Update Data
	private void RefreshData()
	{
		InitButtons();
		InitList();
	}

	/// <summary>
	/// The selected tab gets the WB_new_accepted_btn background and white text, and the other tab
	/// gets the assignments drawable and TB5.
	/// </summary>
	private void InitButtons()
	{
		switch(tabView)
		{
			case TabView.AcceptedRoutes:
				assignedRoutesTextView.SetTextColor(Application.Context.Resources.GetColor(Resource.Color.TB5));
				btnAcceptedRoutes.SetTextColor(Application.Context.Resources.GetColor(Resource.Color.priceWhiteText));
				SetImage(btnAcceptedRoutes, Resource.Drawable.WB_new_accepted_btn);
				btnNewAssignments.SetBackgroundResource(Resource.Drawable.WB_new_assignments_buttom);
				break;
			case TabView.NewAssignments:
				assignedRoutesTextView.SetTextColor(Application.Context.Resources.GetColor(Resource.Color.priceWhiteText));
				btnNewAssignments.SetBackgroundResource(Resource.Drawable.WB_new_accepted_btn);
				SetButtonText(btnAcceptedRoutes, Application.Context.Resources.GetColor(Resource.Color.TB5));
				SetImage(btnAcceptedRoutes, Resource.Drawable.WB_new_assignments_buttom);
				break;
		}

		// show or hide the buttons 
		var settings = WorkflowService.Fleet;
		// The search button is shown only when the fleet's RouteSubscribeEnabled equals
		// DriverSubscribesToRoutes.
		bool isSearchEnable = RouteSettingAssignmentType.DriverSubscribesToRoutes == settings.RouteSubscribeEnabled;
		// Holds the negation of RouteAutoAccept, so the new-assignments tab is visible only while
		// auto-accept is off.
		bool isAutoAcceptEnabled = !settings.RouteAutoAccept;

		btnSearchRoutes.Visibility = isSearchEnable ? ViewStates.Visible : ViewStates.Gone;
		btnNewAssignments.Visibility = isAutoAcceptEnabled ? ViewStates.Visible : ViewStates.Gone;
	}
	#endregion
	#endregion
	}
}
