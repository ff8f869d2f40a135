/*
 * Lets the driver search for routes by name and pick one from the results. Pressing the keyboard's
 * Done action with at least three characters sends a search request. It then shows a pulsing
 * "searching" message and empties the list. Results are read from
 * WorkflowService.RouteSearchResponse whenever the view resumes. A NoRoutesFound event from
 * WorkflowMenu swaps the message for a "no routes found" text. Tapping a result stores it as the
 * subscribe candidate and opens the subscribe confirmation. Cancel discards the response and
 * returns to the current route view.
 */
using System;
using Android.Animation;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Views;
using Cyritro.Presentation;
using Cyritro.Presentation.Workflow;
using Cyritro.Service.Workflow.Data;
using Cyritro.Workflow;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Theme;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Collections.Generic;

namespace Cyritro.Presentation.Workflow
{
    public class RouteSearchResultView : WorkflowBaseView
    {
        const string TAG = "RouteSearchResultView";
        View rootView;
        /// <summary>
        /// Search text shorter than this is refused: "ab" shows an error, "abc" is sent.
        /// </summary>
        const int MINIMUM_SEARCH_CHARACTERS = 3;
        Button btnCancel;
        TextView searchItem;
        TextView searchMessage;
        ListView listView;
        RouteSearchRowAdapter adapter;

        public RouteSearchResultView() : base(WorkflowViewId.RouteSearchResults, TAG)
        {
            DelayFinish = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            Activity.Title = GetString(Resource.String.routeSearch);
            rootView = inflater.Inflate(Resource.Layout.SearchWorkflowResultsView, container, false);

            listView = rootView.FindViewById<ListView>(Resource.Id.routeList);

            searchItem = rootView.FindViewById<TextView>(Resource.Id.searchItem);
            searchItem.EditorAction += HandleEditorAction;

            searchMessage = rootView.FindViewById<TextView>(Resource.Id.searchMessage);
            searchMessage.Visibility = ViewStates.Gone;

            InitButtons();
            // Unsubscribed in OnDestroyView. This keeps the static event from calling into a view
            // whose widgets are gone.
            WorkflowMenu.NoRoutesFound += OnErrorNoRoutesResponseCode;

            return rootView;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            WorkflowMenu.NoRoutesFound -= OnErrorNoRoutesResponseCode;
        }

        public override void OnResume()
        {
            base.OnResume();
			// Rebuilding here means results that arrived while the view was paused, or after
			// returning from the confirmation, are shown on resume.
			InitList ();
        }

        public override void OnPause()
        {
            base.OnPause();
            KeypadHelper.ShowSoftKeyboard(Activity, false);
        }

        /// <summary>
        /// The sender is expected to be the response object. Only the RouteNotFound error code
        /// changes the message. The fade animation is stopped so the text stays steady, and the
        /// message stays visible.
        /// </summary>
        void OnErrorNoRoutesResponseCode(object sender, EventArgs e)
        {
            var responseSmdp = sender as ResponseSmdp;

            if (responseSmdp.ErrorCode == ErrorCodeSmdp.RouteNotFound)
            {
                if (searchMessage != null)
                {
                    searchMessage.ClearAnimation();
                    searchMessage.Text = GetString(Resource.String.noRoutesFound);
                }
            }
        }

        /// <summary>
        /// Only the Done IME action is handled. Other editor actions fall through untouched.
        /// </summary>
        void HandleEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                if (searchItem.Text.Length < MINIMUM_SEARCH_CHARACTERS)
                {
                    searchItem.SetError(GetString (Resource.String.numericField), null);
                }
                else
                {
                    // Clears any earlier length error before the request is sent.
                    searchItem.SetError(null, null);
                    KeypadHelper.ShowSoftKeyboard(Activity, false);

                    var workflowService = WorkflowService;
                    // The request carries the driver name together with the typed text.
                    workflowService.SendRouteSearchRequest(workflowService.DriverName, searchItem.Text);

                    SetUpSearchingView();
                }
            }
        }

        /// <summary>
        /// Starts the fade_in_out animation on the message. The adapter is removed so stale results
        /// do not stay visible while waiting.
        /// </summary>
        void SetUpSearchingView()
        {
            searchMessage.Text = Resources.GetString(Resource.String.searchingForRoute);
            searchMessage.Visibility = ViewStates.Visible;

            Android.Views.Animations.Animation animation = Android.Views.Animations.AnimationUtils.LoadAnimation(Android.App.Application.Context, Resource.Animation.fade_in_out_animation);
            searchMessage.StartAnimation(animation);


            ClearListView();
        }

        void ClearListView()
        {
            if (listView != null)
            {
                listView.Adapter = null;
            }
        }

        /// <summary>
        /// A null response or an empty route array opens the soft keyboard so the driver can type a
        /// search. Otherwise an adapter is built over the same Routes array, so list positions
        /// match array indexes.
        /// </summary>
        void InitList()
        {
            var resp = WorkflowService.RouteSearchResponse;
            var routes = resp != null ? resp.Routes : null;

            if (routes == null || routes.Length == 0)
            {
                KeypadHelper.ShowSoftKeyboard(Activity, true);
            }
            else
            {
                Logger.Debug(this, "RouteSearchResponse Count = " + routes.Length);

                var rowId = Resource.Layout.SearchWorkflowResultRow;
                adapter = new RouteSearchRowAdapter(Activity, rowId, routes);

                listView.Adapter = adapter;
            }
        }

        /// <summary>
        /// Wires list taps and the Cancel button. It must run after listView and rootView are set
        /// in OnCreateView.
        /// </summary>
        void InitButtons()
        {
            var wfs = WorkflowService;
            listView.ItemClick += (s, e) =>
            {
                // e.Position indexes RouteSearchResponse.Routes directly, relying on the adapter
                // having been built from that array.
                wfs.RouteSubscribeCandidate = wfs.RouteSearchResponse.Routes[e.Position];
                jd.ShowView(WorkflowViewId.RouteSubscribeConfirmation);
            };


            btnCancel = rootView.FindViewById<Button>(Resource.Id.btnCancel);
            btnCancel.Click += (a, b) =>
            {
                ClearListView();
                // Nulling the response makes the next InitList treat results as empty and open the
                // keyboard.
                wfs.RouteSearchResponse = null;
                jd.ShowView(WorkflowViewId.CurrentRouteView);
            };
        }

        /// <summary>
        /// Builds an OK-only dialog whose body is the searchingFor format string filled with
        /// routeName. AutoHideSeconds is set to 2 before showing it.
        /// </summary>
        void ShowRouteSearchingDialogue(string routeName)
        {
            string done = string.Format(Application.Context.GetString(Resource.String.searchingFor), routeName);
            string temp = Application.Context.GetString(Resource.String.ok);
            List<string> commentDialogButtons = new List<string> { temp };
            string title = Application.Context.Resources.GetString(Resource.String.searchingForRouteTitle);
            Color color = ThemeUtils.This.ColorTable.TitleSubMenuDisabledTextColor;


            var dialog = new CommonDialog(title, commentDialogButtons)
                        .AddContent(done, false, -1)
                        .SetTitleBarBackground(color);
            dialog.AutoHideSeconds = 2;
            dialog.ShowDialog(null);
        }
    }
}
