/*
 * Shows a co-driver login form with username and password fields, a remember-me checkbox, an
 * optional upgrade button and a duty-status spinner. OnCreateView builds the views and, when
 * remember-me is set in the config, fills the fields from shared state. It enables the logon
 * button only while both fields pass the same length checks used when logon is clicked. A click
 * rejects a driver already in the logged-in list, then passes the trimmed credentials to
 * ELDPlugin.LoginCoDriver. The initial status and active-driver flag it passes are set only by the
 * spinner handler.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Evteza;
using Evteza.IO;
using Cyritro;
using Cyritro.Misc;
using Cyritro.Presentation.Common.KeyboardButtonWidget;
using Cyritro.Service.ELD;
using Cyritro.UI;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyritro.Presentation.ELD
{
    /// <summary>
    /// Co-driver variant of the ELD login screen; relies on the base class for eldService and
    /// Finish.
    /// </summary>
    class ELDCoDriverLoginView : ELDBaseLoginView
    {
        #region constants

        /// <summary>
        /// Config key whose value is written as "1" or "0" by the remember-me checkbox and read
        /// back with GetBool.
        /// </summary>
        const string LOGIN_REMEMBER = "LOGIN_REMEMBER";
		const string TermId = "TermId";

		#endregion

		#region views

		EditText usernameEditor;
        EditText passwordEditor;
        Button btnLogon;
        Button btnUpgrade;
        Spinner statusSpinner;

        #endregion

        #region properties

        /// <summary>
        /// Looked up in OnCreateView, so it stays null before that. Its value fills the password
        /// field when remember-me is on.
        /// </summary>
        public Evteza.State<string> PasswordState { get; private set; } = null;

        public Evteza.State<string> UsernameState { get; private set; } = null;

        #endregion

        #region fields

        /// <summary>
        /// Username from the last Login call on this instance. OnCreateView uses it to close the
        /// screen when that driver is already logged in and authenticated.
        /// </summary>
        string lastUserName = "";
        IMenu optionsMenu;
        Evteza.BoolState updateAvailable;

        /// <summary>
        /// Last spinner item. It starts as the first entry, OffDuty, which matches the default of
        /// initialStatusCode.
        /// </summary>
        StatusValue dutyStatus;
        StatusCode initialStatusCode = StatusCode.OffDuty;
        /// <summary>
        /// Set by the spinner only when the Active Driver entry is picked. Login passes it with
        /// initialStatusCode.
        /// </summary>
        bool makeActiveDriver = false;

        Evteza.IO.IniFile config;
        protected CyritroApplication application = null;
        View rootView;

        #endregion

        public ELDCoDriverLoginView() : base(433, "ELD_Co_Driver_Login")
        {

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Activity.SetTitle(Resource.String.eld_login_title);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            application = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;

            // An empty lastUserName, as on a fresh instance, skips this check and builds the view
            // normally.
            if (!string.IsNullOrEmpty(lastUserName))
            {
                var nameCheck = eldService.GetDriver(lastUserName);
                if (nameCheck != null && nameCheck.IsLoggedInAndAuthenticated)
                {
                    // Returning null after Finish leaves the fragment without a view, so none of
                    // the setup below runs.
                    Finish();
                    return null;
                }
            }

            PasswordState = Evteza.StateService.This.Find<Evteza.StringState>("driver.password");
            UsernameState = Evteza.StateService.This.Find<Evteza.StringState>("driver.username");

            this.config = Cyritro.RuntimeEnvironment.This.Config;

            rootView = inflater.Inflate(Resource.Layout.fragment_eld_login, container, false);
            SetUpViewElements(rootView);

            btnLogon = rootView.FindViewById<Button>(Resource.Id.login_button);
            // The editors are read at click time, so it does not matter that they are assigned
            // further down.
            btnLogon.Click += (object sender, EventArgs e) =>
            {
                var username = usernameEditor.Text.Trim();
                var password = passwordEditor.Text.Trim();
                List<ELDDriverUser> list = eldService.GetAllLoggedInDriverUsers();

                // GetDriver's result is compared against the list of logged-in drivers, so a user
                // who is already signed in gets the duplicate toast before validation runs.
                if (list.Contains(eldService.GetDriver(username)))
                {
                    Toast toast = Toast.MakeText(Activity, GetString(Resource.String.Duplicate_User), ToastLength.Long);
                    toast.Show();
                    return;
                }
                if (ValidUsername(username) && ValidPassword(password))
                {
                    Login(username, password);
                }
                else
                {
                    Toast toast = Toast.MakeText(Activity, GetString(Resource.String.Username_or_Password_incorrect), ToastLength.Long);
                    toast.Show();
                }

            };

            // Both editors and btnLogon must exist before the remembered text is set below.
            // Setting that text fires HandleTextChanged, which reads both editors and toggles
            // btnLogon.
            usernameEditor = rootView.FindViewById<EditText>(Resource.Id.username_editor);
            // Typed letters are upper-cased and input is capped at 10 characters, matching the
            // limit in ValidUsername.
            usernameEditor.SetFilters(new IInputFilter[] { new InputFilterAllCaps(), new InputFilterLengthFilter(10) });
            usernameEditor.Focusable = true;
            usernameEditor.TextChanged += (object s, Android.Text.TextChangedEventArgs e) =>
            {
                HandleTextChanged(e);
            };

            passwordEditor = rootView.FindViewById<EditText>(Resource.Id.Password_editor);
            // The 7-character cap matches ValidPassword, so a filled field cannot fail on length
            // alone.
            passwordEditor.SetFilters(new IInputFilter[] { new InputFilterAllCaps(), new InputFilterLengthFilter(7) });
            passwordEditor.Focusable = true;
            passwordEditor.TextChanged += (object s, Android.Text.TextChangedEventArgs e) =>
            {
                HandleTextChanged(e);
            };

            var rememberMe = rootView.FindViewById<CheckBox>(Resource.Id.cb_remember);
            rememberMe.CheckedChange += (object s, Android.Widget.CompoundButton.CheckedChangeEventArgs e) =>
            {
                // The handler is attached before the saved value is restored. Restoring true
                // therefore writes the same value back.
                config.SetValue(LOGIN_REMEMBER, e.IsChecked ? "1" : "0");
            };

            rememberMe.Checked = config.GetBool(LOGIN_REMEMBER, false);

            if (rememberMe.Checked)
            {
                // default to the last used login; 
                usernameEditor.Text = UsernameState.Value;
                // Puts the cursor after the restored text instead of at the start.
                usernameEditor.SetSelection(usernameEditor.Text.Length);
                passwordEditor.Text = PasswordState.Value;
                passwordEditor.SetSelection(passwordEditor.Text.Length);
            }

            var deviceInfo = ServiceContainer.GetService<DeviceInfo>();

            // Upgrade Button
            if (deviceInfo.IsMobile)
            {
                updateAvailable = Evteza.StateService.This.Find<Evteza.BoolState>("update.available");
                updateAvailable.StateChanged += (bool available) =>
                {
                    btnUpgrade.Visibility = available ? ViewStates.Visible : ViewStates.Gone;
                    btnUpgrade.PostInvalidate();
                };

                btnUpgrade = rootView.FindViewById<Button>(Resource.Id.upgrade_button);
                btnUpgrade.Visibility = updateAvailable.Value ? ViewStates.Visible : ViewStates.Gone;
                btnUpgrade.Click += (object sender, EventArgs e) =>
                {
                };

            }
            // Needs rootView and application, both assigned earlier in this method.
            setUpSpinner();

            // Set on every view creation, including before any login attempt.
            eldService.DoingLogin = true;

            KeyboardSetup.SetUpKeyboardButtons(Activity, rootView, Cyritro.Service.Salmon.SM67Message.DataType.NumLockELDdriver, Resource.Id.button_Username, usernameEditor, "username_editor");
            KeyboardSetup.SetUpKeyboardButtons(Activity, rootView, Cyritro.Service.Salmon.SM67Message.DataType.NumLockELDpin, Resource.Id.button_Password, passwordEditor, "username_password");
			return rootView;
        }

        private void HandleTextChanged(TextChangedEventArgs e)
        {
            // Runs after either field changes. Example: username "AB12" and an empty password give
            // lengths 4 and 0, so logon stays disabled until the password has 1 to 7 characters.
            var username = usernameEditor.Text.Trim();
            var password = passwordEditor.Text.Trim();

            if (ValidUsername(username) && ValidPassword(password))
                btnLogon.Enabled = true;
            else
                btnLogon.Enabled = false;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            optionsMenu = menu;
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public void Login(string username, string password)
        {
            lastUserName = username;
			// Remembers the name first, so a later rebuild of the view can detect a completed
			// login. The callback hides the soft keyboard.
			ELDPlugin.LoginCoDriver(() => KeypadHelper.ShowSoftKeyboard(Activity, false), username, password, initialStatusCode, makeActiveDriver, null);
		}

        public bool ValidUsername(string username)
        {
            // Trims again, so a name of only spaces has length 0 and fails. Eleven characters also
            // fail, although the editor filter already prevents that.
            int userLength = username.Trim().Length;
            if ((userLength == 0) || (userLength > 10))
                return false;
            return true;
        }

        public bool ValidPassword(string password)
        {
            int p = password.Trim().Length;
            if ((p == 0) || (p > 7))
                return false;
            return true;
        }

        private void setUpSpinner()
        {
            List<StatusValue> addedStatus = new List<StatusValue>();
            addedStatus.Add(new StatusValue(StatusCode.OffDuty, ELDHelper.GetStatusString(StatusCode.OffDuty)));
            addedStatus.Add(new StatusValue(StatusCode.SleeperBerth, ELDHelper.GetStatusString(StatusCode.SleeperBerth)));
            addedStatus.Add(new StatusValue(StatusCode.OnDuty, ELDHelper.GetStatusString(StatusCode.OnDuty)));
            // Active Driver is offered only while the vehicle is not in motion. Otherwise the list
            // has three entries.
            if (!eldService.IsInMotion)
                addedStatus.Add(new StatusValue(StatusCode.ActiveDriver, application.ApplicationContext.GetString(Resource.String.Active_Driver)));

            statusSpinner = (Spinner)rootView.FindViewById(Resource.Id.spin_duty_status);
            // The adapter lists StatusValue objects directly. The handler casts SelectedItem back
            // to StatusValue.
            var adapter = new ArrayAdapter<StatusValue>(Activity, Resource.Layout.simple_spinner_dutystatus, addedStatus);
            dutyStatus = addedStatus[0];
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            statusSpinner.Adapter = adapter;
            // Passing false selects the first entry without animation. The ItemSelected handler is
            // attached only afterwards.
            statusSpinner.SetSelection(0, false);

            statusSpinner.ItemSelected += spinner_ItemSelected;
        }

        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var spinner = (Spinner)sender;
            dutyStatus = (StatusValue)spinner.SelectedItem;

            // Active Driver is a spinner choice, not a status sent as such. It logs in as OffDuty
            // with makeActiveDriver set to true. Any other entry sends its own status and clears
            // the flag.
            if (dutyStatus.Status == StatusCode.ActiveDriver)
            {
                this.initialStatusCode = StatusCode.OffDuty;
                this.makeActiveDriver = true;
            }
            else
            {
                this.initialStatusCode = dutyStatus.Status;
                this.makeActiveDriver = false;
            }
        }
    }
}
