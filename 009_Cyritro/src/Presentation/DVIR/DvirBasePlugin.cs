/*
 * Wires the DVIR menu button for a platform-specific subclass, which must assign dvirButton before
 * Start runs. Clicking the button requires a driver id from the DVIR service, otherwise the
 * subclass's log-in prompt is shown; with an id, view 40 opens. Button visibility follows the
 * service's Enabled flag at Start and then each DvirEnabled event. Disabling DVIR while a view
 * numbered 40 to 44 is showing returns to home. The click handler and the event handler use the
 * view manager that AddViewFactory stores, so that call has to come first.
 */
using System;
using Evteza.Diagnostics;
using Cyritro.Views;
using Cyritro.Service.DVIR;
using Evteza;
using Cyritro.Service.Driver;

namespace Cyritro.Presentation.DVIR
{
	public abstract class DvirBasePlugin : CyritroPlugin
	{
		const string TAG = "DvirBasePlugin";

		private Cyritro.Views.IViewManager viewManager;

		protected Cyritro.Views.MenuItem dvirButton;

		protected DvirService dvirService;

		public DvirBasePlugin()
			: base("DVIR")
		{
			dvirService = DvirService.This;

			PopupService.Add<BoolState>(DvirPopupEvents.DvirEnabled, OnDvirEnabled);
		}

		protected void AddViewFactory<T>(Cyritro.Views.IViewManager viewManager, Action<int, Func<int, T>> add, Func<int, T> creator) where T : class
		{
			this.viewManager = viewManager;
		}

		public override void Start()
		{
			dvirButton.Click = (key, s) =>
			{
				if (String.IsNullOrEmpty(dvirService.DriverId))
				{
					ShowLogInFirst();
					return;
				}

				viewManager.ShowView(40, null);
			};

			dvirButton.Visible = dvirService.Enabled;
		}

		protected abstract void ShowLogInFirst();
		
		protected virtual void OnDvirEnabled(BoolState state)
		{
			this.dvirButton.Visible = state.Value;

			if (!state.Value)
			{
				int viewId = this.viewManager.ViewId;
				// Views 40 to 44 are treated as the DVIR screens to leave when DVIR is turned off.
				if (viewId >= 40 && viewId <= 44)
					viewManager.ShowHome();
			}
		}

	}
}
