/*
 * Driver plugin for the Android UI. Its constructor registers a view factory that builds the
 * login, status and work-time views by id, and adds the login and logs menu buttons. Start
 * subscribes to the message-count and "online" states; either can trigger an auto logon, which
 * opens the login view only when the login service is activated, nobody is logged in and ignition
 * is on. Overrides of the base hooks turn driver events into the broadcasts
 * "driver.status.changed", "notify.adapter.data.changed" and "driver.status.setting.changed",
 * which views listen for. They also show toasts or dialogs for connection, status-setting, logoff
 * and rest-break events.
 */
namespace Cyritro.Presentation.Driver {
  using System;

  using Android.App;
  using Android.Content;
  using Android.Text;
  using Android.Text.Format;
  using Android.Widget;
  

  using Evteza;
  using Evteza.Diagnostics;
  using Evteza.RunTime;

  using Cyritro.Misc;
  using Cyritro.Service;
  using Cyritro.Service.Driver;
  using Cyritro.Theme;
  using Cyritro.UI.Extensions;
  using Cyritro.Views;

  public class DriverPlugin : DriverBasePlugin {
    private int logId;
    private readonly IDroidViewManager viewManager;
    /// <summary>
    /// Set when the plugin is constructed and fetched again in Start.
    /// </summary>
    protected Cyritro.CyritroApplication application = ServiceContainer.GetService<Android.App.Application>() as Cyritro.CyritroApplication;
    /// <summary>
    /// Found in the constructor, but its handler is attached only in Start.
    /// </summary>
    private readonly IntState EnvCount;

    public override string DisplayLoginTime {
      get {
        // Picks "HH:mm" when the device uses 24-hour time, else the "t" short-time pattern; the
        // result is the "ddd dd MMM" date, a comma, then the time.
        bool hour24 = Android.Text.Format.DateFormat.Is24HourFormat(application.ApplicationContext);
        return string.Format("{0}, {1}", driverService.WorkTimeService.GetDisplayLoginTime("ddd dd MMM"), driverService.WorkTimeService.GetDisplayLoginTime(hour24 ? "HH:mm" : "t"));
      }
    }

    public DriverPlugin() {
      logId = Resource.String.app_login;
      EnvCount = StateService.This.Find<IntState>("env.message.count");
      viewManager = ServiceContainer.GetService<IDroidViewManager>();
      // CreateView below is the factory the view manager uses to build views by id.
      base.AddViewFactory<IBaseView>(viewManager, viewManager.Add, CreateView);
      logonButton = mainMenu.AddItem((int)ButtonID.Login, Resource.String.app_login, Cyritro.Resource.Drawable.login, null);
      wktmButton = mainMenu.AddItem((int)ButtonID.HOS, Resource.String.apptab_logs, Cyritro.Resource.Drawable.logs, null);
    }

    protected override void CurrentStatusChanged(DriverStatusKeeper statusKeeper) {
      application.SendBroadcast("driver.status.changed"); // post intent for refreshing the plugin view.
    }

    public override void Start() {
      application = ServiceContainer.GetService<Android.App.Application>() as Cyritro.CyritroApplication;
      // Both subscriptions are made here rather than in the constructor, so events reach the
      // plugin only after Start.
      EnvCount.StateChanged += new Action<int>(EnvCount_StateChanged);
      StateService.This.Find<BoolState>("online").StateChanged += QubeConnectivity_StateChanged;
      base.Start();
    }

    void EnvCount_StateChanged(int envCount) {
      // Skipped while the status view is shown, so a message-count change does not replace it with
      // the login view; otherwise the attempt is posted to the UI thread.
      if (viewManager.ViewId != (int)ViewId.MessageStatus) {
        Cyritro.UIThreadRunnable.RunOnUiThread(TryAutoLogon);
      }
    }

    private void QubeConnectivity_StateChanged(bool state) {
      // Dock and undock changes are ignored unless the login service is activated.
      if (!driverService.loginService.Activated) return;
      Logger.Debug(this, string.Format("MNav 960 {0}", (state ? "Dock" : "Undock")));
      if (state) { // dock => logon
        TryAutoLogon();
      }
      else {  // undock => logoff
        // Undocking stops any pending auto logoff and sends views whose ids lie between Login and
        // MessageStatus back home; this relies on the ViewId values of those views falling in that
        // range.
        driverService.loginService.AutoLogoffExecutor.Stop();
        int viewId = viewManager.ViewId;
        if (viewId >= (int)ViewId.Login && viewId <= (int)ViewId.MessageStatus) viewManager.ShowHome(); // Exit immediately if user logging.
      }
    }

    private void TryAutoLogon() {
      // All three must hold: login service activated, not logged in, and ignition on.
      if (driverService.loginService.Activated && !driverService.loginService.LoginState && IgnState.Value) {
        viewManager.ShowView((int)ViewId.Login, null);
      }
    }

    protected override void UpdateLoginButtonText(bool state) {
      // logId tracks the button text and is copied to the menu button.
      if (state) logId = Resource.String.app_logout;
      else logId = Resource.String.app_login;
      logonButton.NameId = logId;
    }

    public override void ShowStatusView(StatusViewState kind, string pin = "", bool auto = false) {
      // StatusView.InitView reads these three keys ("pin", "kind", "auto") to set its mode.
      var bundle = new Android.OS.Bundle();
      bundle.PutString("pin", pin);
      bundle.PutInt("kind", (int)kind);
      bundle.PutBoolean("auto", auto);
      viewManager.ShowView((int)ViewId.MessageStatus, bundle);
    }

    private IBaseView CreateView(int viewId) {
      DriverFragment v = null;
      // Any id other than Login and MessageStatus produces a WorkTimeView.
      switch (viewId) { 
      case (int)ViewId.Login: v = new LoginView(); break;
      case (int)ViewId.MessageStatus: return new StatusView();
      default: v = new WorkTimeView(); break;
      }
      return v;
    }

    protected override void SetVisible(bool state) {
      base.SetVisible(state);
      application.SendBroadcast("notify.adapter.data.changed");
    }

    protected override void UpdateLoginName(LogonResponse response) {
      var stringBuilder = new LoginUpdatestringBuilder(response);
      Toast responseMsg = PopupToast.MakeText(application.ApplicationContext, stringBuilder.Build(), ToastLength.Short);
      responseMsg.Show();
      // After the login-name toast, an auto logon is tried again.
      TryAutoLogon();
    }

    protected override void LoginStateChanged(BoolState state) {
      if (state.Value) logonButton.NameId = Resource.String.app_logout;
      else logonButton.NameId = Resource.String.app_login;
      application.SendBroadcast("notify.adapter.data.changed");
      // The base handler runs only on logout; logon changes just update the button and refresh the
      // adapter.
      if (!state.Value) base.LoginStateChanged(state);
    }

    protected override void SM8Handler(bool state) {
      base.SM8Handler(state);
      var msg = application.GetString(state ? Resource.String.Dorleren_connection_established : Resource.String.Dorleren_connection_lost);
      string heading = application.GetString(Resource.String.app_qubeconnectionstatus);
      var responseMsg = PopupToast.MakeText(application.ApplicationContext, heading, msg, ToastLength.Long);
      responseMsg.Show();
    }

    protected override void PopupStatusSetting(BoolState state) {
      string content;
      var heading = application.GetString(Resource.String.pop_heading_statuschange);
      // True shows the first set-hours text, false the last set-hours text.
      if (state.Value) {
        content = application.GetString(Resource.String.pop_first_sethours);
      }
      else {
        content = application.GetString(Resource.String.pop_last_sethours);
      }
      Toast responseMsg = PopupToast.MakeText(application.ApplicationContext, heading, content, ToastLength.Long);
      responseMsg.Show();
      // Broadcast after the toast so listening views refresh their status settings.
      application.SendBroadcast("driver.status.setting.changed");
    }

    protected override void CancelAutoLogoffDialog() {
    }

    protected override void RestBreakChanged(RestBreakMessage restBreak) {
      // Only the work-time view shows rest-break data, so other views get no refresh broadcast.
      if (viewManager.ViewId == (int)ViewId.WorkTime) {
        application.SendBroadcast("driver.status.setting.changed");
      }
    }

    protected override void ShowLogoffDialog(Action action) {
      var va = viewManager as ViewManager;
      var builder = new AlertDialog.Builder(va.Owner);
      // The empty click handlers only create the buttons; the negative button keeps Android's
      // default dismiss.
      var dialog = builder.SetMessage(Resource.String.pop_logoff_content)
        .SetPositiveButton(Resource.String.pop_yes, (object sender, DialogClickEventArgs args) => { })
        .SetNegativeButton(Resource.String.pop_no, (object sender, DialogClickEventArgs args) => { })
        .Create();
      dialog.Show();

      // GetButton returns the button only after Show, so the handler that runs the action and then
      // dismisses is attached here.
      var positiveButton = dialog.GetButton((int)DialogButtonType.Positive);
      positiveButton.Click += (object sender, EventArgs args) => {
        action.Invoke();
        dialog.Dismiss();
      };
    }

    protected override void ShowOfflineNotification() {
      string heading = application.GetString(Resource.String.app_qubeconnectionstatus);
      string content = application.GetString(Resource.String.pop_offline_notification);
      Toast responseMsg = PopupToast.MakeText(application.ApplicationContext, heading, content, ToastLength.Long);
      responseMsg.Show();
    }

    protected override void AutoLogoffHandler(BoolState state) {
      base.AutoLogoffHandler(state);
      // Once auto logoff is active, the global popup flag is turned off.
      if (state.Value) PopupManager.This.CanPopup = false; // Disable popup global variable.
    }

    protected override void RestBreakAlert(RestBreakEvent alert) {
      // Goes to the shared dialog, which ignores the call while an alert is already open.
      BreakAlertDialog.This.Show(alert);
    }
  }
}
