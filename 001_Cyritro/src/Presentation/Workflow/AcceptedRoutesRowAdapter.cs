/*
 * Two list adapters that turn route headers into list rows, each showing the shortened route name
 * in the theme's route-name colour. AcceptedRoutesRowAdapter works on a list owned by the caller
 * and inflates a fresh row for every position. It gives each row a button labelled Activate or
 * View, chosen from the route's status and position. Clicking the button reads that label back to
 * decide whether to activate the route or open the response screen. RouteSearchRowAdapter works on
 * an array, reuses recycled rows, and can replace or shrink its array through EntryList and
 * Remove.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evteza.RunTime;
using Cyritro.Service.Workflow.Data;
using Cyritro.Theme;
using Cyritro.Views;
using Cyritro.Workflow;
using System.Collections.Generic;

namespace Cyritro.Presentation.Workflow
{
    /// <summary>
    /// Adapter for accepted routes; the list it receives is shared with the caller, and a View
    /// click removes entries from that same list.
    /// </summary>
    class AcceptedRoutesRowAdapter : BaseAdapter<RouteHeaderSmdp>
    {
        private Context context;
        private List<RouteHeaderSmdp> entryList;

        private const string TAG = "ReportAdapter";

        private bool showActivateRouteButton;
        private bool showRespondButton;
        private Cyritro.Views.IViewManager viewManager;

        /// <summary>
        /// The two flags come from the caller's tab: showActivateRouteButton allows an Activate
        /// button on the first row only, and showRespondButton shows the viewVehicle text on every
        /// row.
        /// </summary>
        public AcceptedRoutesRowAdapter(Activity context, List<RouteHeaderSmdp> list, bool showActivateRouteButton, bool showRespondButton)
        {
            this.context = context;
            this.entryList = list;
            this.showActivateRouteButton = showActivateRouteButton;
            this.showRespondButton = showRespondButton;
            // The view manager is fetched once from the service container and is used later to
            // switch screens when a row button is clicked.
            viewManager = Evteza.ServiceContainer.GetService<Cyritro.Views.IViewManager>();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // convertView is ignored, so every call inflates a new row, and each new button gets
            // exactly one Click handler.
            var view = layoutInflater.Inflate(Resource.Layout.RouteRequestAcceptedRowLayout, null);

            var routeHeader = this[position];
            var nameText = view.FindViewById<TextView>(Resource.Id.textRoutename);

            nameText.Text = WorkflowBaseView.GetShortenedRouteName(routeHeader.CompositeId);
            nameText.SetTextColor(ThemeUtils.This.ColorTable.RouteNameOrange);

            var button = view.FindViewById<Button>(Resource.Id.routeActivateButton);
            // The lambda captures this position's routeHeader, so the click acts on the route the
            // row was built for even if the list changes afterwards.
            button.Click += (object sender, System.EventArgs EventArgs) => OnButtonClick(sender, EventArgs, routeHeader);
            button.SetTag(Resource.Id.routeActivateButton, position);

            // Sets the label, background and size, or hides the button when the route's status has
            // no action.
            InitialiseButton(position, routeHeader, button);

            var viewVehicle = view.FindViewById<TextView>(Resource.Id.viewVehicle);
            viewVehicle.Visibility = showRespondButton ? ViewStates.Visible : ViewStates.Gone;

            return view;
        }

        private void OnButtonClick(object sender, System.EventArgs e, RouteHeaderSmdp routeHeader)
        {
            var button = sender as Button;
            var service = EngineContext.Engine.FindPlugin<RPM.RpmPlugin>("Rpm").WorkflowService;
            // The branch is chosen by comparing the button's visible text with the localised
            // strings, so the labels set in InitialiseButton must use these same string resources.
            if (button.Text == Application.Context.GetString(Resource.String.Activate))
            {   
                // When button is Activate reqeust full route 
                viewManager.ShowView((int)RpmViews.RouteActivate);
                // The full route settings are requested before the route is marked RouteActivated
                // in the service.
                service.SendWorkflowSettingsRequest(routeHeader);
                service.SetRouteStatus(routeHeader.RouteInstanceID, EventStatus.RouteActivated);
            }
            else if (button.Text == Application.Context.GetString(Resource.String.View))
            {
                // For View, the response candidate is the service's activated route header, not
                // necessarily the header of the clicked row.
                service.RouteRespondCandidate = service.ActivatedRouteHeader;
                // The row is removed from the shared list and the list is redrawn before the
                // response screen is shown.
                entryList.Remove(routeHeader);
                this.NotifyDataSetChanged();

                viewManager.ShowView((int)RpmViews.RouteResponse);
            }
        }

        private void InitialiseButton(int position, RouteHeaderSmdp item, Button button)
        {
            int textResourceId;
            int drawableResourceId;

            // Activate appears only on row 0, only for a RouteAccepted route, and only when the
            // caller allows it; routes that are activated or started get View at any position. For
            // example, with two accepted routes and none active, row 0 gets Activate and row 1's
            // button is hidden.
            if (position == 0 && item.EventStatus == EventStatus.RouteAccepted && showActivateRouteButton)
            {
                textResourceId = Resource.String.Activate;
                drawableResourceId = Resource.Drawable.WB_green_short_ripple;
            }
            else if (item.EventStatus == EventStatus.RouteActivated || item.EventStatus == EventStatus.RouteStarted)
            {
                textResourceId = Resource.String.View;
                drawableResourceId = Resource.Drawable.WB_orange_short_ripple;
            }
            else
            {
                // Invisible rather than Gone keeps the button's space, so rows without an action
                // keep the same layout.
                button.Visibility = ViewStates.Invisible;
                return;
            }

            // Set layout of button
            var layout = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            layout.Gravity = GravityFlags.CenterVertical;
            layout.TopMargin = (int)context.Resources.GetDimension(Resource.Dimension.regular_height);
            layout.Height = (int)context.Resources.GetDimension(Resource.Dimension.list_spinner_height);
            layout.BottomMargin = (int)context.Resources.GetDimension(Resource.Dimension.regular_height);

            // Set properties of button
            button.Text = Application.Context.GetString(textResourceId);
            button.Background = Application.Context.Resources.GetDrawable(drawableResourceId);
            button.LayoutParameters = layout;
            button.SetPadding((int)context.Resources.GetDimension(Resource.Dimension.edittext_padding), 0, 
                (int)context.Resources.GetDimension(Resource.Dimension.edittext_padding), 0);
            // The text size is fixed at 16 dip, whatever the layout file sets.
            button.SetTextSize(ComplexUnitType.Dip, 16);
            button.SetTextColor(Application.Context.Resources.GetColor(Resource.Color.TB1));
        }

        public override RouteHeaderSmdp this[int position]
        {
            get { return entryList[position]; }
        }

        public override int Count
        {
            get { return entryList.Count; }
        }

        public override long GetItemId(int position)
        {
            // The item id is the route's status cast through uint, so rows with the same status
            // share an id.
            return (uint)entryList[position].EventStatus;
        }
    }

    /// <summary>
    /// Search-result adapter over an array; the caller supplies the row layout to inflate.
    /// </summary>
    class RouteSearchRowAdapter : BaseAdapter<RouteHeaderSmdp>
    {
        private Context context;

        private const string TAG = "ReportAdapter";

        private int rowLayout;
        private RouteHeaderSmdp[] entryList;

        public RouteSearchRowAdapter(Activity context, int layout, RouteHeaderSmdp[] routes)
        {
            this.context = context;
            rowLayout = layout;
            entryList = routes;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            // A recycled row is reused when Android passes one, and a new row is inflated only
            // when convertView is null.
            if (view == null)
            {
                var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
                view = layoutInflater.Inflate(rowLayout, null);
            }

            var routeHeader = this[position];
            view.FindViewById<TextView>(Resource.Id.textRoutename).Text = WorkflowBaseView.GetShortenedRouteName(routeHeader.CompositeId);
            view.FindViewById<TextView>(Resource.Id.textRoutename).SetTextColor(ThemeUtils.This.ColorTable.RouteNameOrange);

            return view;
        }

        /// <summary>
        /// Write-only; it replaces the array without calling NotifyDataSetChanged, so the caller
        /// must notify the list to redraw it.
        /// </summary>
        public RouteHeaderSmdp[] EntryList
        {
            set
            {
                entryList = value;
            }
        }

        public override RouteHeaderSmdp this[int position]
        {
            get
            {
                return entryList[position];
            }
        }

        public override int Count
        {
            get
            {
                return entryList.Length;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }


        /// <summary>
        /// Returns false only when position is greater than Count; otherwise it builds a new array
        /// that keeps every element whose index differs, e.g. Remove(1) on [A,B,C] gives [A,C]. It
        /// does not notify the list.
        /// </summary>
        public bool Remove(int position)
        {
            if (position > Count)
                return false;

            this.entryList = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(entryList, (source, index) => index != position));
            
            return true;
        }

    }
}
