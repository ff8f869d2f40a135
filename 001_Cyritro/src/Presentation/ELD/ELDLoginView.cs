/*
 * Login screen for ELD drivers, built as view 401. OnCreateView refuses to show if a driver is
 * already logged in. Otherwise it wires two on-screen-keyboard editors, one for a driver id of up
 * to 10 characters and one for a PIN of up to 7, both forced to upper case. The login button stays
 * enabled only while both trimmed values pass ValidUsername and ValidPassword. A remember checkbox
 * saves its state in the runtime config and, when set, pre-fills both editors from the
 * driver.username and driver.password states. Pressing login hands the values to ELDPlugin.Login,
 * may offer a pre-trip DVIR inspection, and then finishes the screen.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Cyritro.Service.ELD;
using Evteza.Diagnostics;
using Evteza.RunTime;
using Cyritro.Service.DVIR;
using Cyritro.Views;
using Evteza;
using Android.Graphics.Drawables;
using Evteza.IO;
using Cyritro.Presentation.Common.KeyboardButtonWidget;
using Cyritro.Service.Salmon;

namespace Cyritro.Presentation.ELD
{

    class ELDLoginView : ELDBaseLoginView
    {

        #region State
        private Android.Widget.EditText usernameEditor;
        private Android.Widget.EditText passwordEditor;
        private Android.Widget.Button btnLogon;
        private Android.Widget.Button btnUpgrade;
        /// <summary>
        /// Set only on mobile devices, where it drives the upgrade button's visibility.
        /// </summary>
        private BoolState updateAvailable;
        private IniFile config;
        private Android.Views.IMenu optionsMenu;

        /// <summary>
        /// Config key that holds "1" or "0" for the remember checkbox.
        /// </summary>
        private const string LOGIN_REMEMBER = "LOGIN_REMEMBER";
        /// <summary>
        /// Prefix of the per-driver config key read by CheckTermsConditions.
        /// </summary>
        private const string TermId = "TermId";

        #endregion

        #region Public Methods
        public ELDLoginView() : base(401, "ELDLogin")
        {

        }
        #endregion

        /// <summary>
        /// Shared string states found through StateService; both are assigned in OnCreateView
        /// before the early-return check.
        /// </summary>
        public Evteza.State<string> PasswordState { get; private set;}
        public Evteza.State<string> UsernameState { get; private set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.Activity.SetTitle(Cyritro.Resource.String.eld_login_title);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            PasswordState = StateService.This.Find<StringState>("driver.password");
            UsernameState = StateService.This.Find<StringState>("driver.username");

            // If there is at least one driver logged in, something is wrong. 
            if (eldService.AtLeastOneDriverRemains) { 
                // Returning null leaves the fragment with no view, and DoingLogin is not set on
                // this path.
                Finish();
                return null;
            }
					
		    this.config = RuntimeEnvironment.This.Config;
				
            View view = inflater.Inflate(Resource.Layout.eld_login_layout, container, false);
            SetUpViewElements(view);

            btnLogon = (Android.Widget.Button)view.FindViewById<Android.Widget.Button>(Resource.Id.loginButton);
            // Re-reads and re-validates the editors on click rather than trusting the button
            // state, applying the same length rules as the input filters after trimming.
            btnLogon.Click += delegate {
                string theUsername = usernameEditor.Text.Trim();
                string thePassword = passwordEditor.Text.Trim();
                if (ValidUsername(theUsername) && ValidPassword(thePassword))
                {
                    // Login receives a callback that hides the soft keyboard. The DVIR prompt
                    // below is offered only when Login returns true.
                    if (this.ELDPlugin.Login(() => {
                        KeypadHelper.ShowSoftKeyboard(this.Activity, false); 
                    }, theUsername, thePassword, null))
                    {
                        DvirService dvirService = ServiceContainer.GetService<DvirService>();
                        bool enableDvirService = dvirService.Enabled;
                        bool enableDvirTripInspectionAtLogin = eldService.IsEnableDvirTripInspectionAtLogInOut;
							
                        if (enableDvirService && enableDvirTripInspectionAtLogin) { // If DVIR service is enabled in Cyritro and in the Command Ctr
                            Context appContext = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
                            string title = appContext.GetString(Resource.String.dvir_prelogin_title);
                            string content = appContext.GetString(Resource.String.dvir_prelogin_text);
                            string No = appContext.GetString(Resource.String.string_No), Yes = appContext.GetString(Resource.String.string_Yes);
                            List<string> labels = new List<string> { No, Yes };
                            // The prompt closes on its own after 30 seconds; only a result equal
                            // to the Yes label leads to any action.
                            int autoHideSeconds = 30;
                            CommonDialog beginInspectionMessage = new CommonDialog(title, labels).AddContent(content, false);
                            beginInspectionMessage.AutoHideSeconds = autoHideSeconds;
                            beginInspectionMessage.ShowDialog(result => {
                                if (result.ButtonResult.Equals(Yes)) { // start a dvir inspection
                                    jd.ShowView(40);
                                }
                            });																		    
                        }
                    }
                    // Runs for any valid input, whether Login returned true or false. It also runs
                    // right after ShowDialog returns, before the driver answers the DVIR prompt.
                    this.Finish();
                } 
                else { //Username/password not entered or something wrong with format 
                    // Example: a blank username trims to length 0 and fails ValidUsername, so this
                    // toast is shown.
                    Toast toast = Toast.MakeText(this.Activity, GetString(Resource.String.username_psw_lengthexceed), ToastLength.Long);
                    toast.Show();
                }				
            }; //end onclick


            // Get current session username and password
            usernameEditor = view.FindViewById<EditText>(Resource.Id.usernameEditor);
            // The filters cap input at 10 characters and convert it to upper case, matching the
            // 10-character limit in ValidUsername.
            usernameEditor.SetFilters(new IInputFilter[] { new InputFilterAllCaps(), new InputFilterLengthFilter(10) });
            usernameEditor.Focusable = true;
					
            // Pre-filled with the last attempted driver id before the TextChanged handler is
            // attached, so this set does not run HandleTextChanged while passwordEditor is still
            // unassigned.
            usernameEditor.SetText(eldService.LastAttemptedDriverId, TextView.BufferType.Normal);

            usernameEditor.TextChanged += delegate(object s, Android.Text.TextChangedEventArgs e) {
                HandleTextChanged(e);
            };

            passwordEditor = view.FindViewById<EditText>(Resource.Id.passwordEditor);
            // The seven-character limit matches ValidPassword.
            passwordEditor.SetFilters(new IInputFilter[] { new InputFilterAllCaps(), new InputFilterLengthFilter(7) });
            passwordEditor.Focusable = true;
            passwordEditor.TextChanged += delegate(object s, Android.Text.TextChangedEventArgs e) {
                HandleTextChanged(e);
            };

			// Attaches on-screen keyboard buttons in inputLayout1 to the username editor; the next
			// call does the same for the password editor in inputLayout2, with its own data type.
			Cyritro.Presentation.Common.KeyboardButtonWidget.KeyboardSetup.SetUpKeyboardButtons(this.Activity,
																							  view,
			                                                                                  SM67Message.DataType.NumLockELDdriver,
			                                                                                  Resource.Id.inputLayout1,
			                                                                                  this.usernameEditor,
			                                                                                  "username_editor"); 

			Cyritro.Presentation.Common.KeyboardButtonWidget.KeyboardSetup.SetUpKeyboardButtons(this.Activity,
																							  view,
			                                                                                  SM67Message.DataType.NumLockELDpin,
			                                                                                  Resource.Id.inputLayout2,
			                                                                                  this.passwordEditor,
			                                                                                  "username_password"); 
            CheckBox checkBox = view.FindViewById<CheckBox>(Resource.Id.chkBoxSavePsw);
            // Saves each toggle at once as "1" or "0" under LOGIN_REMEMBER.
            checkBox.CheckedChange += delegate(object s, CompoundButton.CheckedChangeEventArgs e) {				
                config.SetValue(LOGIN_REMEMBER, e.IsChecked ? "1" : "0");
            }; //end checkchanged

            // The handler is already attached, so restoring a checked state from config writes the
            // same value back. When the box is checked, the saved states replace the last
            // attempted id. These sets fire HandleTextChanged, now with both editors assigned,
            // which updates the login button.
            checkBox.Checked = config.GetBool(LOGIN_REMEMBER, false);
            if (checkBox.Checked) {
                usernameEditor.Text = UsernameState.Value;
                usernameEditor.SetSelection(usernameEditor.Text.Length);
                passwordEditor.Text = PasswordState.Value;
                passwordEditor.SetSelection(passwordEditor.Text.Length);
            }
            // The upgrade button and its state subscription exist only on mobile devices; on other
            // devices btnUpgrade and updateAvailable stay null.
            DeviceInfo deviceInfo = ServiceContainer.GetService<DeviceInfo>();
            if (deviceInfo.IsMobile)
            {
                updateAvailable = StateService.This.Find<BoolState>("update.available");
                // Shows or hides the button whenever update.available changes, and PostInvalidate
                // requests a redraw.
                updateAvailable.StateChanged += (available) =>
                {
                    btnUpgrade.Visibility = available ? ViewStates.Visible : ViewStates.Gone;
                    btnUpgrade.PostInvalidate();
                };

                btnUpgrade = (Android.Widget.Button)view.FindViewById<Android.Widget.Button>(Resource.Id.upgradeButton);
                btnUpgrade.Visibility = updateAvailable.Value ? ViewStates.Visible : ViewStates.Gone;
                btnUpgrade.Click += delegate
                {
                };//onclick
            }
            // Set only after the view is fully built.
            eldService.DoingLogin = true;
						
            return view;
        }
        /// <summary>
        /// Uses the same check as the login click: the button is enabled only when the trimmed
        /// username has 1 to 10 characters and the password 1 to 7.
        /// </summary>
        private void HandleTextChanged(Android.Text.TextChangedEventArgs e) {
            string theUsername = usernameEditor.Text.Trim();
            string thePassword = passwordEditor.Text.Trim();
            if (ValidUsername(theUsername) && ValidPassword(thePassword))
            {
                btnLogon.Enabled = true;
            }
            else {
                btnLogon.Enabled = false;
            }
        }

        public override void OnCreateOptionsMenu(Android.Views.IMenu menu, Android.Views.MenuInflater inflater)
        {          
            optionsMenu = menu;            
            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Example: for username "A12" the key is "TermIdA12". Any non-empty stored value counts as
        /// accepted; a missing key returns "" and so gives false.
        /// </summary>
        public bool CheckTermsConditions(string username)
        {
            // only allow the driver to lock View if they have accepted the terms and conditions.             
            IniFile appConfig = RuntimeEnvironment.This.Config;
            string termId1 = appConfig.GetValue(TermId + username, "");			
            return !String.IsNullOrEmpty(termId1);
        }

        /// <summary>
        /// Trims its input, so a string of spaces has length 0 and is rejected. Example:
        /// "ABCDEFGHIJ" (10 characters) passes, while 11 characters fail.
        /// </summary>
        public bool ValidUsername(string username) {
            int usernameLength = username.Trim().Length;
            return (usernameLength > 0 && usernameLength <= 10);
        }

        /// <summary>
        /// Example: "1234567" passes, while "" or any 8 characters fail.
        /// </summary>
        public bool ValidPassword(string password) {
            int pwdLength = password.Trim().Length;
            return (pwdLength > 0 && pwdLength <= 7);
        }
    }
}
