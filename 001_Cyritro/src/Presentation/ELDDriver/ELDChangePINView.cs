/*
 * Lets the current driver change their PIN. The fragment inflates the change-PIN layout into the
 * base fragment's root layout. Every text change in the three fields recomputes whether each is
 * non-empty, and the save button is enabled only when all three are. Pressing save checks the
 * current-PIN text against the stored driver password and the new PIN against its confirmation,
 * marking each checkbox with a check or an error icon. When both checks pass, the new PIN is sent
 * through ProcessLogin together with the old one, and a confirmation dialog is shown whose closing
 * opens another view.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Cyritro.Service.ELD;
using Cyritro.Presentation.ELD;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDChangePINView : ELDFragment
    {
        private View rootView;
        private EditText currentPin, newPin, confirmPin;
        private Button saveBtn;
        private CheckBox newPinCheckbox, confirmPinCheckbox, currentPinCheckbox;
        /// <summary>
        /// Flags kept by HandlerAfterTextAction, one per field; each is true while its field holds
        /// at least one character.
        /// </summary>
        private bool currentPinCompleted;
        private bool confirmPinCompleted;
        private bool newPinCompleted;
        protected CyritroApplication application;

        public ELDChangePINView() : base(409, "ELDChangePIN")
        {
        }

        private void InitView(Bundle bundle)
        {

        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = base.OnCreateView(inflater, container, savedInstanceState);

            Bundle args = this.Arguments;
            if(args != null)
                InitView(args);

            application = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;

            // rootLayout comes from the base fragment; the change-PIN layout is appended to it, so
            // the lookups on rootView below find views inside that added layout.
            rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.Evteza_TabPageFragment_rootLayout);
            if (rootLayout == null)
                rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.Evteza_TabPageFragment_rootLayout);
            rootLayout.AddView(inflater.Inflate(Resource.Layout.eld_change_pin, container, false));

            this.currentPin = (EditText)rootView.FindViewById(Resource.Id.ELDChangePIN_currentPinField);
            // All three fields share this one handler, which tells them apart by view Id.
            currentPin.AfterTextChanged += HandlerAfterTextAction;

            this.newPin = (EditText)rootView.FindViewById(Resource.Id.ELDChangePIN_newPinField);
            newPin.AfterTextChanged += HandlerAfterTextAction;

            this.confirmPin = (EditText)rootView.FindViewById(Resource.Id.ELDChangePIN_confirmNewPinField);
            confirmPin.AfterTextChanged += HandlerAfterTextAction;

            this.saveBtn = (Button)rootView.FindViewById(Resource.Id.ELDChangePIN_SaveBtn);
            this.saveBtn.Click += OnClick;

            this.currentPinCheckbox = (CheckBox)rootView.FindViewById(Resource.Id.ELDChangePIN_currentPinCheckbox);
            this.newPinCheckbox = (CheckBox)rootView.FindViewById(Resource.Id.ELDChangePIN_newPinCheckbox);
            this.confirmPinCheckbox = (CheckBox)rootView.FindViewById(Resource.Id.ELDChangePIN_confirmPinCheckbox);

            this.Activity.Title = this.GetString(Resource.String.TheString_ELDChangePIN);

            return rootView;
        }

        /// <summary>
        /// Runs after every edit of any of the three fields. Only the flag for the edited field is
        /// recomputed; the other two keep their last values, and the save button state is then
        /// derived from all three. Example: current "1234", new "5" and confirm empty leave the
        /// button disabled until confirm gets a character.
        /// </summary>
        private void HandlerAfterTextAction(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            EditText edit = sender as EditText;
            Logger.Debug("ELDChangePINView", "editText length = " + edit.Text.Length);
            if(edit.Text.Length > 0)
            {
                Logger.Debug("ELDChangePINView", "editText length > 0 ");
            }

            // An Id other than the three fields matches no case, so all flags stay as they were.
            switch (edit.Id)
            {
                case Resource.Id.ELDChangePIN_currentPinField:
                    currentPinCompleted = checkTextLength(edit);
                    break;
                case Resource.Id.ELDChangePIN_newPinField:
                    newPinCompleted = checkTextLength(edit);
                    break;
                case Resource.Id.ELDChangePIN_confirmNewPinField:
                    confirmPinCompleted = checkTextLength(edit);
                    break;
            }
            if (currentPinCompleted & newPinCompleted & confirmPinCompleted)
                saveBtn.Enabled = true;
            else
                saveBtn.Enabled = false;
        }
        /// <summary>
        /// True when the field holds at least one character; the content itself is not checked
        /// here.
        /// </summary>
        private bool checkTextLength(EditText editText)
        {
            bool completed;
                if (editText.Text.Length > 0)
                {
                    completed = true;
                }
                else
                {
                    completed = false;
                }
            return completed;
        }

        /// <summary>
        /// Both checks run before the combined test, so every checkbox shows its result even when
        /// the current PIN is wrong.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            bool currentPinMatches =false;
            bool confirmPinMatches = false;
            Button btn = sender as Button;
            switch (btn.Id)
            {
                case Resource.Id.ELDChangePIN_SaveBtn:
                    if (this.validateCurrentPin(currentPin.Text))
                    {
                        currentPinMatches = true;
                        setCheckboxBackground(currentPinCheckbox, true);
                    }
                    else
                    {
                        setCheckboxBackground(currentPinCheckbox, false);
                        currentPinMatches = false;
                    }
                    if (validateNewPin(newPin.Text, confirmPin.Text))
                    {
                        confirmPinMatches = true;
                    }
                    else
                    {
                        confirmPinMatches = false;
                    }

                    // ProcessLogin receives the driver ID, the new PIN and the typed current PIN
                    // as oldPassword; the dialog is shown right after the call returns.
                    if (currentPinMatches & confirmPinMatches)
                    {
                        ELDDriverUser driver = this.eldService.GetDriver();
                        this.eldService.ProcessLogin(driver.DriverID, newPin.Text, oldPassword: currentPin.Text);
                            this.DisplayDialog();
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A match clears the background and checks the box; a mismatch unchecks it and sets the
        /// red error drawable. Resource 0 removes an error icon left from an earlier failed
        /// attempt.
        /// </summary>
        private void setCheckboxBackground(CheckBox box, bool isMatch)
        {
            if (isMatch)
            {
                box.SetBackgroundResource(0);
                box.Checked = true;
            }
            else
            {
                box.Checked = false;
                box.SetBackgroundResource(Resource.Drawable.ic_error_red);
            }
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality, and both boxes get the same mark; two empty
        /// strings count as a match here.
        /// </summary>
        private Boolean validateNewPin(String newPin, String confirmPin)
        {
            Boolean retVal = false;
            if (newPin.Equals(confirmPin))
            {
                this.setCheckboxBackground(newPinCheckbox, true);
                this.setCheckboxBackground(confirmPinCheckbox, true);
                retVal = true;
            }
            else
            {
                this.setCheckboxBackground(newPinCheckbox, false);
                this.setCheckboxBackground(confirmPinCheckbox, false);
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Compares the typed text with the Password of the driver returned by GetDriver, using
        /// exact string equality.
        /// </summary>
        private Boolean validateCurrentPin(String currentPin)
        {
            Boolean retVal = false;
            ELDDriverUser driver = this.eldService.GetDriver();
            if (currentPin.Equals(driver.Password))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// The dialog is built and shown only when a ViewManager is registered; otherwise nothing
        /// is displayed. Its single button carries the localized OK text.
        /// </summary>
        private void DisplayDialog()
        {
            CommonDialog dlg = null;
            ViewManager vm = ServiceContainer.GetService<ViewManager>();
            Context context = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;

            if (vm != null)
            {
                string message = context.GetString(Resource.String.TheString_Message_PINUpdated);

                dlg = new CommonDialog(message, new List<string>() 
                         { context.GetString(Resource.String.Evteza_TheString_OK) });

                if (dlg != null)
                {
                    dlg.ShowDialog(dialogResultHandler);
                }
            }
        }

        /// <summary>
        /// The result is not inspected: however the dialog closes, jd.ShowView is called with 403
        /// and null.
        /// </summary>
        private void dialogResultHandler(DialogResult result)
        {
            jd.ShowView(403, null);
        }

    }
}
