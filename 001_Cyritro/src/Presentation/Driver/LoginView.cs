/*
 * Login screen fragment. It inflates the PIN layout and routes the logon button, the keyboard Done
 * action and, on devices where IsDorleren7Series holds, an RFID key listener to TryLogin. TryLogin
 * logs in directly when terms are recorded for the PIN, or always on non-mobile devices; otherwise
 * it opens the info view with a PIN of valid length. On mobile devices an upgrade button follows
 * the "update.available" state. OnDestroyView detaches that handler and disposes the key listener.
 * OnResume marks the driver service as logging in and shows the soft keyboard on all platforms but
 * one.
 */
using System;

namespace Cyritro.Presentation.Driver {
  using Android.Content;
  using Android.OS;
  using Android.Runtime;
  using Android.Text;
  using Android.Text.Method;
  using Android.Views;
  using Android.Views.InputMethods;
  using Android.Widget;

  using Evteza;
  using Evteza.Diagnostics;
  using Evteza.IO;
  using Evteza.RunTime;

  using Cyritro.Misc;
  using Cyritro.Views;
  
  using Service.Driver;

  public class LoginView : DriverFragment {
    public State<string> PinState { get; private set; }
    internal EditText pinEditor;
    private Button btnLogon;
    private Button btnUpgrade = null;
    BoolState updateAvailable = null;
    private Action<bool> updateHandler = null;
    private const string PwdRemainer = "PwdRemainer"; 
    /// <summary>
    /// Prefix for the config key that records accepted terms; for PIN "1234" the key read is
    /// "TermId1234".
    /// </summary>
    private const string TermId = "TermId"; 
    /// <summary>
    /// Longest trimmed PIN that ValidPin accepts.
    /// </summary>
    private const int MaxPinNumber = 20;
    private IniFile config;

    public LoginView()
      : base((int)Evteza.RunTime.ViewId.Login, "Login") {
    }

    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);
      Activity.SetTitle(Resource.String.app_login);
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
      base.OnCreateView(inflater, container, savedInstanceState);

      PinState = Evteza.StateService.This.Find<StringState>("driver.pin");
      config = RuntimeEnvironment.This.Config;
      View v = inflater.Inflate(Resource.Layout.LogonView, container, false);
      TextView errorMessage = v.FindViewById<TextView>(Resource.Id.TextView_loginscreen_ErrorMessage);
      errorMessage.Visibility = ViewStates.Gone;
      // Popups are switched off as soon as the login view is built.
      PopupManager.This.CanPopup = false;
      
      btnLogon = v.FindViewById<Button>(Resource.Id.Button_loginscreen_logon);
      btnLogon.Click += (object sender, EventArgs e) => TryLogin();

      pinEditor = v.FindViewById<EditText>(Resource.Id.Edittext_loginscreen_Ignition);
      pinEditor.SetImeActionLabel(Android.App.Application.Context.Resources.GetString(Resource.String.pop_do), ImeAction.Done);
      pinEditor.EditorAction += PinEditor_EditorAction;
      pinEditor.RequestFocus();
      var pwdRemain = v.FindViewById<CheckBox>(Resource.Id.CheckBox_pwdRemain);
      // On Dorleren 7 series devices keys go through the RFID reader listener.
      if (DeviceInfoExtension.IsDorleren7Series(ServiceContainer.GetService<DeviceInfo>())) pinEditor.KeyListener = new KeyListener(this);
      // The hint text comes from the driver service's login-hint config, and only when it is
      // enabled.
      if ((driverService as DriverService).loginHintConfig.Enabled) pinEditor.Hint = (driverService as DriverService).loginHintConfig.HintText;
      pwdRemain.Visibility = ViewStates.Invisible;

      var info = ServiceContainer.GetService<DeviceInfo>();
      if (info.IsMobile) {
        updateAvailable = StateService.This.Find<BoolState>("update.available");
        updateHandler = new Action<bool>(update => {
          btnUpgrade.Visibility = update ? ViewStates.Visible : ViewStates.Gone;
          btnUpgrade.PostInvalidate();
        });
        updateAvailable.StateChanged += updateHandler;
      
        btnUpgrade = v.FindViewById<Button>(Resource.Id.Button_loginscreen_Upgrade);
        // Initial visibility is taken from the current value of the state.
        btnUpgrade.Visibility = updateAvailable.Value ?ViewStates.Visible : ViewStates.Gone;
      }
      
      return v;
    }

    public override void OnResume() {
      base.OnResume();
      // Flags the driver service that a login is in progress each time the view resumes.
      driverService.DoingLogin = true;
      pinEditor.FocusableInTouchMode = true;
      pinEditor.RequestFocus();
      var info = ServiceContainer.GetService<DeviceInfo>();
      // The Dorleren 340 gets no soft keyboard.
      if (PlatformKind.Dorleren != info.Platform) {
        KeypadHelper.ShowSoftKeyboard(Activity, true);
      }
    }

    private void PinEditor_EditorAction(object sender, TextView.EditorActionEventArgs e) {
      Logger.Debug(this, string.Format("editor-action: {0},{1}", e.ActionId, e.Event));
      // Left unhandled for every action other than Done, so those keep their default handling.
      e.Handled = false;
      if (e.ActionId == ImeAction.Done) {
        TryLogin();
        e.Handled = true;
      }
    }

    public override void OnStop() {
      KeypadHelper.ShowSoftKeyboard(Activity, false);
      base.OnStop();
    }

    public override void OnDestroyView() {
      base.OnDestroyView();
      // Detaches the handler so the state no longer calls into this destroyed view's button.
      if (updateAvailable != null && updateHandler != null) {
        updateAvailable.StateChanged -= updateHandler;
        updateHandler = null;
      }
      if (pinEditor != null && pinEditor.KeyListener != null) {
        // The listener wraps a Java object, so it is disposed and detached with the view.
        pinEditor.KeyListener.Dispose();
        pinEditor.KeyListener = null;
      }
    }

    internal void TryLogin() {
      var pin = pinEditor.Text.Trim();
      if (CheckTermsConditions(pin)) {
        Login(pinEditor.Text.Trim());
      }
      else if (ValidPin(pin)) {
        var bundle = new Bundle();
        bundle.PutString("pin", pin);
        // Passes the trimmed PIN under the "pin" key.
        jd.ShowView((int)Evteza.RunTime.ViewId.Info, bundle);
      }
    }
    
    public void Login(string pin) {
      // The callback hides the keyboard, checking Activity because the fragment may be detached by
      // then; the view finishes only when DriverPlugin.Login returns true.
      if (DriverPlugin.Login(
        () => {
          if (Activity != null) KeypadHelper.ShowSoftKeyboard(Activity, false);
        },
        pin)) Finish();
    }

    public bool CheckTermsConditions(string pin) {
      // Non-mobile devices skip the terms check entirely.
      if (!ServiceContainer.GetService<DeviceInfo>().IsMobile) return true;
      IniFile config = RuntimeEnvironment.This.Config;
      // A missing key yields the "" default, which counts as not accepted.
      var result = config.GetValue(TermId + pin, "");
      return !string.IsNullOrEmpty(result);
    }

    public bool ValidPin(string pin) {
      // Trims again, so "  ab1 " has length 3 and is valid.
      var v = pin.Trim().Length;
      return v != 0 && v <= MaxPinNumber;
    }

    public override void Finish() {
      base.Finish();
      if (pinEditor != null) pinEditor.AddTextChangedListener(null);
    }

    /// <summary>
    /// Sends each key code to an RfidReader; a character it returns is appended to the PIN, and the
    /// reader's completion callback runs TryLogin.
    /// </summary>
    private class KeyListener : Java.Lang.Object, IKeyListener {
      private readonly RfidReader rfid;
      private LoginView editView;

      public InputTypes InputType {
        // Reports the editor's own input type.
        get { return editView.pinEditor.InputType; }
      }

      internal KeyListener(LoginView view) {
        editView = view;
        rfid = new RfidReader(() => {
          editView.TryLogin();
        });
      }

      public void ClearMetaKeyState(View view, IEditable content, [GeneratedEnum] MetaKeyStates states) { }

      public bool OnKeyDown(View view, IEditable text, [GeneratedEnum] Keycode keyCode, KeyEvent e) {
        char? rfidChar = rfid.OnKeyDown(keyCode);
        if (rfidChar != null) {
          editView.pinEditor.Text += rfidChar.Value.ToString();
          // Moves the caret to the end so the next RFID character is appended after it.
          editView.pinEditor.SetSelection(editView.pinEditor.Text.Length);
          return true;
        }
        else return false;
      }

      public bool OnKeyOther(View view, IEditable text, KeyEvent e) {
        Logger.Debug(this, "OnKeyOther() ", e.Action, ((int)e.KeyCode).ToString("X"));
        return false;
      }

      public bool OnKeyUp(View view, IEditable text, [GeneratedEnum] Keycode keyCode, KeyEvent e) { return false; }
    }
  }
}
