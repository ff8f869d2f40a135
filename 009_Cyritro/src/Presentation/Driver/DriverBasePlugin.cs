/*
 * Base for the driver plugin: it subscribes to popup events for login, driver status, ignition,
 * auto logoff, rest breaks and RFID logons, and turns them into view changes and button
 * visibility. Build resolves DriverService, AddViewFactory stores the view manager, registers
 * views 10, 11 and 12 and installs PreShowHomeAction, and Start wires the two buttons. Handlers
 * use driverService and viewManager, so both calls must come before events arrive. View 10 is the
 * screen PreShowHomeAction redirects to when a login is needed. Subclasses supply the dialogs and
 * status view, and LoginUpdatestringBuilder turns a logon response into localized popup text.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using Evteza.Diagnostics;
using Cyritro.Views;
using Cyritro.Service.Driver;
using Cyritro.Language;
using Cyritro.Qube;
using Evteza;
using System.Threading;

namespace Cyritro.Presentation.Driver
{
	public abstract class DriverBasePlugin : CyritroPlugin
	{
		/// <summary>
		/// Login rejects a pin that is empty or longer than this.
		/// </summary>
		private const int MaxPinNumber = 20;

		Cyritro.Views.IViewManager viewManager;

		protected MenuItem logonButton;
		
		protected MenuItem wktmButton;

		protected DriverService driverService;

		public DriverBasePlugin()
			: base("Driver")
		{
			// Ignition state is looked up once at construction from StateService.
			IgnState = StateService.This.Find<BoolState>("ignition");
			
			//Change state event listeners 
			PopupService.Add("Login.Update", (LogonResponse response) => UpdateLoginName(response));
			PopupService.Add("Login.Enabled", (bool state) => SM8Handler(state));
			PopupService.Add("Login.State.Changed", (BoolState state) => LoginStateChanged(state));

			PopupService.Add<BoolState>("Driver.Status.Enabled", StatusSettingChanged);
			PopupService.Add<IntState>("ignition", IgnitionStateChanged);
			PopupService.Add<BoolState>("Auto.Logoff", AutoLogoffHandler);
			PopupService.Add("Driver.Status.Changed", (DriverStatusKeeper k) => CurrentStatusChanged(k));
			PopupService.Add("SM34.Setting.Changed", (RestBreakMessage r) => RestBreakChanged(r));
			PopupService.Add("Rest.Break.Alert", (IntState state) => OnRestBreakAlert(state));
			PopupService.Add("Rfid.Logon", (string pin) => OnRfidLogon(pin));
		}

		protected virtual void RestBreakAlert(RestBreakEvent alert)
		{
			//ignore
		}

		void OnRestBreakAlert(IntState state)
		{
			// The integer state value is cast to RestBreakEvent; the base RestBreakAlert ignores
			// it.
			this.RestBreakAlert((RestBreakEvent)state.Value);
		}

		protected abstract void CurrentStatusChanged(DriverStatusKeeper statusKeeper);

		protected abstract void UpdateLoginButtonText(bool state);

		protected abstract void UpdateLoginName(LogonResponse response);
		
		protected void AddViewFactory<T>(Cyritro.Views.IViewManager viewManager, Action<int, Func<int, T>> add, Func<int, T> creator) where T : class
		{
			this.viewManager = viewManager;
			// All three view ids share one creator. The view manager then consults
			// PreShowHomeAction before going home.
			add(10, creator);
			add(12, creator);
			add(11, creator);

			viewManager.PreShowHomeAction = (i) => PreShowHomeAction(i);
		}

		protected abstract void PopupStatusSetting(BoolState state);
		
		protected abstract void RestBreakChanged(RestBreakMessage restBreak);

		protected abstract void ShowLogoffDialog(Action action);

		public virtual string DisplayLoginTime
		{
			get
			{
				// The short-time pattern "t" is the fallback when the format setting cannot be
				// resolved, because any exception from the lookup is swallowed. The result is the
				// weekday, day and month, a comma, then the time.
				var format = "t";
				try
				{
					format = ServiceContainer.GetService<IDateTimeFormtSetting>().TimeFormat;
				}
				catch { }

				return String.Format("{0}, {1}",
					driverService.WorkTimeService.GetDisplayLoginTime("ddd dd MMM"),
					driverService.WorkTimeService.GetDisplayLoginTime(format));
			}
		}

		public BoolState IgnState { get; private set; }

		public override void Build()
		{
			// driverService is set only here, and Start and every handler dereference it.
			this.driverService = ServiceContainer.GetService<DriverService>();
		}

		public override void Start()
		{
			// Both buttons share OnClick. Key 1 runs the login flow, key 2 opens view 11, and
			// other keys do nothing.
			logonButton.Click = OnClick;
			wktmButton.Click = OnClick;

			UpdateButtons();
			UpdateLoginButtonText(driverService.LoginState);
		}

		void OnClick(int key, object sender)
		{
			var d = this.driverService;

			// While the login service is offline, clicks do nothing except the offline notice, and
			// that notice appears only when the service is activated.
			if (d.loginService.Online.Value)
			{
				switch (key)
				{
					case 1:
						ClickLoginButton();
						break;
					case 2:
						viewManager.ShowView(11);
						break;
				}
			}
			else if(d.loginService.Activated)
			{
				ShowOfflineNotification();
			}
		}

		protected virtual void ShowOfflineNotification()
		{
			//ignore
		}

		protected virtual void ClickLoginButton()
		{
			// Service level 0 disables the login button. Level 1 logs off through a confirmation
			// dialog; higher levels go through the status view with the Logout kind.
			if (driverService.ServiceLevel == 0)
				return;

			if (driverService.LoginState)
			{
				switch (driverService.ServiceLevel)
				{
					case 0: break;
					case 1:
						this.ShowLogoffDialog( () =>
						{
							driverService.ChangeIdState(false, "", false);
							// On mobile, a confirmed logoff also returns to home.
							if (deviceInfo.IsMobile)
								viewManager.ShowHome();
						});
						break;
					default:
						ShowStatusView(StatusViewState.Logout, "", false);
						break;
				}
			}
			else
			{
				viewManager.ShowView(10);
			}
		}
		
		protected virtual void SetVisible(bool state)
		{
			// Visibility is recomputed from the service level, then the main menu is refreshed.
			UpdateButtons();
			mainMenu.Refresh();
		}

		private void UpdateButtons()
		{
			// Level 1 or more shows the logon button. The work-time button is hidden on mobile
			// below level 2 and otherwise matches the logon button: on mobile at level 1 only
			// logon shows, and off mobile at level 1 both show.
			var visible = driverService.ServiceLevel >= 1;

			logonButton.Visible = visible;

			if (deviceInfo.IsMobile && driverService.ServiceLevel < 2)
			{
				wktmButton.Visible = false;
			}
			else
			{
				wktmButton.Visible = visible;
			}
		}

		protected virtual void SM8Handler(bool state)
		{
			int viewId = this.viewManager.ViewId;

			if (state)
			{
				this.SetVisible(true);
			}
			else
			{
				this.SetVisible(false);
				// When login is disabled, any of the driver views 10, 11 or 12 that is showing is
				// replaced by home.
				switch (viewId)
				{
					case 10:
					case 12:
					case 11:
						viewManager.ShowHome();
						break;
				}
			}
		}

		private void StatusSettingChanged(BoolState state)
		{
			if (deviceInfo.IsMobile)
			{
				SetVisible(true);
			}

			// If the login view is already showing, it is not shown again and the status setting
			// popup is skipped.
			if (viewManager.ViewId == 10)
				return;

			PopupStatusSetting(state);
			viewManager.ShowView(10, null);
		}

		protected virtual void LoginStateChanged(BoolState state)
		{
			TryLockLoginScreen();
		}

		public void TryLockLoginScreen()
		{
			if (deviceInfo.IsMobile)
			{
				var qubeDevice = ServiceContainer.GetService<QubeDevice>();
				var loginState = StateService.This.Find<BoolState>("login");

				// On mobile, track mode mirrors the login state.
				qubeDevice.TrackMode = loginState.Value;


				// Only show the login/identificaiton screen if you are not possibly
				// expecting a SM21 login from the OBC. (ie. you're in track mode)
				if (!loginState.Value)
				{
					viewManager.ShowView(10, null);
				}
			}
			else
			{
				// Off mobile, the login view opens only at service level 1 or more and with the
				// ignition on.
				if (driverService.ServiceLevel >= 1)
				{
					if (StateService.This.Find<BoolState>("ignition").Value)
					{
						viewManager.ShowView(10, null);
					}
				}
			}
		}

		protected virtual void IgnitionStateChanged(IntState state)
		{
			var action = (IgnitionAction)state.Value;
			
			Logger.Debug(this, "Ignition state changed: " + action.ToString());
			
			// Mobile devices log the change but ignore ignition actions.
			if (deviceInfo.IsMobile)
				return;

			switch (action)
			{
				case IgnitionAction.Activated:
					SetVisible(true);
					viewManager.ShowView(10);
					break;
				case IgnitionAction.On:
					// PreShowHomeAction(0) returns 10 when a login is needed and 0 otherwise, so 0
					// leaves the current view alone.
					int viewId = PreShowHomeAction(0);
					if (viewId != 0)
					{
						viewManager.ShowView(viewId, null);
					}
					break;
				case IgnitionAction.SelectStatusOn:
					ShowStatusView(StatusViewState.ChangeInIgnitionOn, "", false);
					break;
				case IgnitionAction.Off:
				case IgnitionAction.SelectStatusOff:
					// Ignition off leaves the login view only when that view is showing.
					if (viewManager.ViewId == 10)
						viewManager.ShowHome();
					break;
			}
		}

		protected virtual void AutoLogoffHandler(BoolState state)
		{
			if (state.Value)
			{
				// An auto logoff opens the status view with the auto flag set, and only above
				// service level 1. A false value cancels the dialog, but only while view 12 is
				// showing.
				if (driverService.ServiceLevel > 1)
				{
					ShowStatusView(StatusViewState.Logout, "", true);
				}
			}
			else if (viewManager.ViewId == 12)
			{
				CancelAutoLogoffDialog();
				viewManager.ShowHome();
			}
		}

		protected abstract void CancelAutoLogoffDialog();

		/// <summary>
		/// Returns 10 when the ignition is on or the device is mobile, no driver is logged in and
		/// the service level is above 0; otherwise the viewId passed in comes back unchanged. For
		/// example, 0 with ignition on, logged out and level 2 gives 10, and the same call while
		/// logged in gives 0.
		/// </summary>
		public int PreShowHomeAction(int viewId)
		{
			if (driverService.Ignition || deviceInfo.IsMobile)
			{
				if (!driverService.LoginState)
				{
					if (driverService.ServiceLevel > 0)
					{
						viewId = 10;
					}
				}
			}
			return viewId;
		}
		
		private void OnRfidLogon(string pin)
		{
			// An RFID pin logs in only when the login service is activated and nobody is logged
			// in. The after-login callback is empty.
			if(driverService.loginService.Activated)
			{
				if(!driverService.loginService.LoginState)
				{
					Login(() => { }, pin);
				}
			}
		}

		public bool Login(Action loginAfter, string pin)
		{
			// pin must not be null. An empty pin or one longer than MaxPinNumber returns false
			// before loginAfter runs.
			int l = pin.Length;
			if (l == 0 || l > MaxPinNumber)
			{
				return false;
			}

			// loginAfter runs before the id state actually changes.
			if (loginAfter != null)
				loginAfter();

			if (driverService.ServiceLevel > 1)
			{
				// Above level 1, the id change waits for a status choice. After 100 ms the Logon
				// status view is opened through IUIRunner with the pin, while true is returned at
				// once. If no runner is registered, nothing is shown.
				Task.Factory.StartNew(() =>
				{
					Thread.Sleep(100);
					IUIRunner runner = ServiceContainer.GetService<IUIRunner>();
					if (runner != null)
						runner.Run(() => ShowStatusView(StatusViewState.Logon, pin, false));
				});
				return true;
			}

			// At level 1 or below, DoingLogin is cleared and the id changes immediately.
			driverService.DoingLogin = false;
			driverService.ChangeIdState(true, pin, false);
			return true;
		}

		public abstract void ShowStatusView(StatusViewState kind, string pin = "", bool auto = false);

		public void AutoChangeStatus(IStatusSelection statusSelection)
		{
			// Only the two ignition kinds have a default status; any other kind changes nothing.
			var are = statusSelection.Kind;

			DriverStatus defaultStatus = null;
			switch (are)
			{
				case StatusViewState.ChangeInIgnitionOn:
					defaultStatus = driverService.statusService.DefaultLogon.Status;
					break;
				case StatusViewState.ChangeInIgnitionOff:
					defaultStatus = driverService.statusService.DefaultLogoff.Status;
					break;
				default:
					break;
			}

			if (defaultStatus != null)
			{
				driverService.ChangeStatus(defaultStatus, false);
			}
		}

		public bool SelectedStatus(IStatusSelection statusSelection, DriverStatus s)
		{
			var are = statusSelection.Kind;
			
			// For Logon and Logout, ChangeStatus is told that both status and id change. Logon
			// sets the id first so the status applies to the new driver.
			bool bothStatusAndId = are == StatusViewState.Logon || are == StatusViewState.Logout;
			if (are == StatusViewState.Logon)
			{
				driverService.ChangeIdState(true, statusSelection.Pin, false);
				driverService.DoingLogin = false;
			}
			driverService.ChangeStatus(s, bothStatusAndId);

			// If an auto logoff takes over, processing stops here.
			if (statusSelection.TryAutoLogoff())
			{
				return false;
			}

			// Logout clears the id and then follows any redirect from PreShowHomeAction. Each path
			// that navigates here returns false, and true is returned only when no navigation was
			// done.
			if (are == StatusViewState.Logout)
			{
				driverService.ChangeIdState(false, "", false);
				int viewId = PreShowHomeAction(0);
				if (viewId != 0)
				{
					viewManager.ShowView(viewId, null);
					return false;
				}
			}

			if (are == StatusViewState.ChangeInIgnitionOff)
			{
				viewManager.ShowHome();
				return false;
			}

			return true;
		}
	}

	/// <summary>
	/// Builds the driver-id popup from a logon response code. An unlisted code gives the title with
	/// empty content.
	/// </summary>
	public class LoginUpdatestringBuilder
	{
		private readonly Cyritro.Service.Driver.LogonResponse response;
		private readonly ILangStorage lang;

		public LoginUpdatestringBuilder(Cyritro.Service.Driver.LogonResponse response)
		{
			this.response = response;
			// The language storage is resolved once, when the builder is created.
			this.lang = Evteza.ServiceContainer.GetService<ILangStorage>();
		}

		public PopupContent Build()
		{
			var sb = new StringBuilder();
			string title = this.lang.GetText("drvid_title");

			switch (response.Response)
			{
				// Success gives the driver name line, a CRLF, then the logged-on text.
				case Cyritro.Service.Driver.LoginResponseCode.Success:
					sb.Append(string.Format(this.lang.GetText("drvid_driverName"), response.Description));
					sb.Append("\r\n");
					sb.Append(this.lang.GetText("drvid_loggedOn"));
					break;

				case Cyritro.Service.Driver.LoginResponseCode.FailedUnknow:
					//fail
					sb.Append(string.Format(this.lang.GetText("drvid_logonFail"), response.Description));
					break;

				case Cyritro.Service.Driver.LoginResponseCode.FailedPinInUse:
					//fail
					sb.Append(string.Format(this.lang.GetText("drvid_logonFail"), response.Description));
					sb.Append("\r\n");
					sb.Append(this.lang.GetText("drvid_failPinInUse"));

					break;

				case Cyritro.Service.Driver.LoginResponseCode.ForceLogoff:
					sb.Append(string.Format(this.lang.GetText("drvid_forcedLogoff"), response.Description));
					break;
			}

			return new PopupContent
			{
				Title = title,
				Content = sb.ToString()
			};
		}
	}
}
