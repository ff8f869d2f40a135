/*
 * Lets the user manage two route slots. Route buttons open a route. The paired add/remove buttons
 * either open the route request view or abandon a route after a confirmation dialog. OnCreateView
 * finds the widgets and wires their handlers in InitButtons, and RefreshView then styles them from
 * the current route count. The handlers read the count when clicked, and a confirmed abandon calls
 * RefreshView again, so the screen follows the new count.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation;
using Cyritro.Service;
using Cyritro.Service.RPM;
using Cyritro.Theme;
using Cyritro.Views;
using RPM = Cyritro.Presentation.RPM;

namespace Cyritro.Presentation.RPM
{
	public class ManageRouteView : RpmBaseView
	{
        private const string TAG = "ManageRouteView";

		View  rootView;
		TextView labelTitle;
		TextView labelGuideHint;
		Button btnRoute1;
		Button btnRoute2;
		Button btnAddRemove1;
		Button btnAddRemove2;

		public ManageRouteView()
			: base(318, "ManageRouteView")
		{
		}

		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater,
			Android.Views.ViewGroup container,
			Android.OS.Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			this.Activity.Title = GetString(Resource.String.rpm_title_route_management);
			this.rootView = inflater.Inflate(Resource.Layout.rpm_manage_route, container, false);
			btnRoute1 = rootView.FindViewById<Button>(Resource.Id.btn_route_1);
			btnRoute2 = rootView.FindViewById<Button>(Resource.Id.btn_route_2);
			btnAddRemove1 = rootView.FindViewById<Button>(Resource.Id.btn_add_remove_1);
			btnAddRemove2 = rootView.FindViewById<Button>(Resource.Id.btn_add_remove_2);
			labelTitle = rootView.FindViewById<TextView>(Resource.Id.textview_title);
			labelGuideHint = rootView.FindViewById<TextView>(Resource.Id.textview_guide_title);
			// Both calls use the widget fields, so they must come after all the FindViewById
			// lookups.
			InitButtons();
			RefreshView();

			return rootView;
		}

		/// <summary>
		/// Makes the route in the given slot active and closes this screen. It then asynchronously
		/// shows whatever view id ShowCurrentRoute returns for that route.
		/// </summary>
		private void ShowRoute(int item)
		{
			var routes = Cyritro.Service.RPM.RpmService.This;
			routes.ActiveRoute = routes[item];

			Finish();

			var hook = (RpmPlugin)plugin;
			int viewToShow = hook.RpmMenu.ShowCurrentRoute (false);
			hook.RpmMenu.ShowViewAsynchronously (viewToShow);
		}

		private void InitButtons()
		{
			btnRoute1.Click += (a, b) => ShowRoute(0);

			btnRoute2.Click += (a, b) => ShowRoute(1);

			// With no routes, the first slot offers to add one; with any routes, it abandons route
			// 0.
			btnAddRemove1.Click += (a, b) =>
			{
				int routeCount = RpmService.Count;

				switch (routeCount)
				{
					case 0:
						ShowRequestView();
						break;
					default: 
						AbandonRoute(0);
						break;
				}
			};

			// With zero or one route, the second slot is empty and offers to add a route; only
			// with two or more routes does it abandon route 1.
			btnAddRemove2.Click += (a, b) =>
			{
				int routeCount = RpmService.Count;

				switch (routeCount)
				{
					case 0:
						ShowRequestView();
						break;
					case 1:
						ShowRequestView();
						break;
					default: 
						AbandonRoute(1);
						break;
				}
			};
		} // InitButtons()

		private void ShowRequestView()
		{
			Finish();

			var hook = (RpmPlugin)plugin;
			hook.RpmMenu.ShowViewAsynchronously (300);
		}

		/// <summary>
		/// The route is looked up once here, so the dialog callback acts on that route even if the
		/// list changes while the dialog is open.
		/// </summary>
		private void AbandonRoute(int index)
		{
			var routeToAbandon = Cyritro.Service.RPM.RpmService.This [index];

			string Cancel = Resources.GetString(Resource.String.cancel);
			string Yes = Resources.GetString(Resource.String.yes);

			List<string> dialogButtons = new List<string>() { Cancel, Yes };
			String dialogTitle = Resources.GetString(Resource.String.rpm_title_route_abandon);
			Android.Graphics.Color backgroundColor = ThemeUtils.This.ColorTable.NegativeRed;
			// The short name is wrapped in bold tags and then formatted into the localized prompt.
			string shortName = string.Format ("<b>{0}</b>", routeToAbandon.NameShort);
			String prompt = Resources.GetString(Resource.String.rpm_route_abandon_are_you_sure);
			prompt = string.Format(prompt, shortName);
				
			CommonDialog c = new CommonDialog(dialogTitle, dialogButtons);
			c   .AddContent(prompt, true, -1)
				.SetTitleBarBackground(backgroundColor);

			c.ShowDialog(r =>
			{
				// Only Yes abandons the route. The result is matched by its localized text, so
				// Cancel leaves the route as it is.
				if (r.ButtonResult.Equals(Yes))
				{
					routeToAbandon.Abandon();
					// Redraws the screen for the reduced count; the toast then names the route by
					// its full name, unlike the prompt, which uses the short name.
					RefreshView();

					var toastFormat = GetString (Resource.String.rpm_route_toast_abanded_fmt);
					var toastText = string.Format (toastFormat, routeToAbandon.Name);
					var toast = Toast.MakeText(Android.App.Application.Context, toastText, ToastLength.Short);
					toast.Show();
				}
			}); // ShowDialog()
		}

		/// <summary>
		/// Free slots get the blue add style and a blank, non-clickable route button; filled slots
		/// get the red remove style and the route's name. A count above two matches no case and
		/// leaves the widgets unchanged.
		/// </summary>
		private void RefreshView()
		{
			int routeCount = RpmService.Count;
			
			String addRouteText = Android.App.Application.Context.Resources.GetString(Resource.String.rpm_main_add_route_button_dynamic);
			String removeRouteText = Android.App.Application.Context.Resources.GetString(Resource.String.rpm_main_remove_route_button_dynamic);

			int layoutBlue = HackAlert (Resource.Attribute.rpmBlueSelector);
			int layoutRed = HackAlert (Resource.Attribute.rpmRedSelector);

			switch (routeCount)
			{
				case 0:
				{
					btnAddRemove1.SetBackgroundResource(layoutBlue);
					btnAddRemove2.SetBackgroundResource(layoutBlue);

					btnAddRemove1.Text = addRouteText;
					btnAddRemove2.Text = addRouteText;

					
					btnRoute1.Text = string.Empty;
					btnRoute2.Text = string.Empty;
					
					btnRoute1.Clickable = false;
					btnRoute2.Clickable = false;
					
					labelTitle.Text = Android.App.Application.Context.Resources.GetString(Resource.String.rpm_main_header_no_routes);
					labelGuideHint.Text = Android.App.Application.Context.Resources.GetString(Resource.String.rpm_main_guide_not_signed_on_route);
				}
				break;
				
				case 1:
				{
					btnAddRemove1.Text = removeRouteText;
					btnAddRemove1.SetBackgroundResource(layoutRed);
					
					btnAddRemove2.Text = addRouteText;
					btnAddRemove2.SetBackgroundResource(layoutBlue);
					
					btnRoute1.Text = RpmService[0].Name;
					btnRoute2.Text = string.Empty;
					
					btnRoute1.Clickable = true;
					btnRoute2.Clickable = false;

					labelTitle.Text = Android.App.Application.Context.Resources.GetString(Resource.String.rpm_main_header_single_route);
					labelGuideHint.Text = Android.App.Application.Context.Resources.GetString(Resource.String.rpm_main_guide_one_route_active);
				}
					break;
				
				case 2:
				{
					btnAddRemove1.SetBackgroundResource(layoutRed);
					btnAddRemove2.SetBackgroundResource(layoutRed);

					btnAddRemove1.Text = removeRouteText;
					btnAddRemove2.Text = removeRouteText;

					btnRoute1.Text = RpmService[0].Name;
					btnRoute2.Text = RpmService[1].Name;
					
					btnRoute1.Clickable = true;
					btnRoute2.Clickable = true;
					
					labelTitle.Text = Android.App.Application.Context.Resources.GetString(Resource.String.rpm_main_header_single_route);
					labelGuideHint.Text = Android.App.Application.Context.Resources.GetString(Resource.String.rpm_main_guide_two_routes_active);
				}
					break;
			} // switch
		}

		/// <summary>
		/// Maps a selector attribute to a drawable id. The red attribute gives a red selector and
		/// any other value gives a blue one, each in its negative variant under the dark theme. For
		/// example, rpmRedSelector with the dark theme gives red_selector_negative, and
		/// rpmBlueSelector with any other theme gives blue_selector.
		/// </summary>
		private int HackAlert(int refId)
		{
			bool isRedSelector = refId.Equals (Resource.Attribute.rpmRedSelector);
			bool isDarkTheme = ThemeUtils.This.Theme.Equals ((int)ThemeUtils.Dark);
			int backgroundId = isRedSelector ? 
				(isDarkTheme ? Resource.Drawable.red_selector_negative : Resource.Drawable.red_selector ) :
				(isDarkTheme ? Resource.Drawable.blue_selector_negative : Resource.Drawable.blue_selector ) ;

			return backgroundId;
		}
	}
}
