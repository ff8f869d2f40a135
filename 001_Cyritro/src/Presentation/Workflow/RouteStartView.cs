/*
 * Screen shown before a route starts, with the active route's shortened name, its stop count and a
 * start button. OnCreateView returns no view when RouteRequired is true. Otherwise the layout is
 * built from ActiveRoute, and optional arguments are read when present. Pressing start finishes
 * this screen first and then starts the active route with RouteStarted status.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using Evteza.RunTime;
using Cyritro.Service.Workflow.Data;
using Android.Util;
using Cyritro;
using System;


namespace Cyritro.Presentation.Workflow
{
  public class RouteStartView : WorkflowBaseView
  {
    #region Member Variables
    private const string TAG = "RouteStartView";

    private View rootView;

	private Button startRouteButton;

	protected ListView acceptedRoutesListView;
    #endregion

    #region Public Methods
    public RouteStartView()
        : base((int)Cyritro.Presentation.RpmViews.RouteStart, TAG)
    {
        DelayFinish = true;
    }

    #endregion

    #region Override
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {	
		base.OnCreateView(inflater, container, savedInstanceState);

		// When RouteRequired holds, nothing is inflated and no click handler is wired.
		if (RouteRequired) return null;

		Bundle arguments = Arguments;
		
		Activity.Title = GetString(Resource.String.RouteActivateShort);
		
		rootView = inflater.Inflate(Resource.Layout.RouteStartView, container, false);
		
		startRouteButton = rootView.FindViewById<Button>(Resource.Id.startRoute);
    	startRouteButton.Click += (sender, e) => OnClick(sender, e);

        TextView routeName = rootView.FindViewById<TextView>(Resource.Id.routeName);
		// ActiveRoute must be set at this point; its NameShort and stop count fill the text, e.g.
		// five stops show "5".
		routeName.Text = GetShortenedRouteName(ActiveRoute.NameShort);

        TextView stopCount = rootView.FindViewById<TextView>(Resource.Id.stopCount);
		stopCount.Text = ActiveRoute.StopList.Count.ToString();

		if (arguments != null)
            InitView(arguments);

        return rootView;
	}

#endregion

#region Private Methods
    private void InitView(Bundle bundle)
    {
        // Reads the NEXT_STOP and PREVIOUS_STOP entries; InitView runs only when Arguments is
        // non-null.
        Java.Lang.Object nextStopObj = bundle.Get("NEXT_STOP");
        Java.Lang.Object prevStopObj = bundle.Get("PREVIOUS_STOP");
    }

	private void OnClick(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        // The switch on button id means only the startRoute button triggers the start.
        switch (button.Id)
        {
            case Resource.Id.startRoute:
				// Finish runs before ActiveRoute.Start, so the screen is already closing when the
				// route status changes.
				Finish();
                ActiveRoute.Start(EventStatus.RouteStarted, false);
                break;
        }
    }

	#endregion
}
}
