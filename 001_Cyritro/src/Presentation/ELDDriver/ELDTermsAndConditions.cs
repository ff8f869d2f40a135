/*
 * Shows the terms and conditions screen and, on agreement, records acceptance and logs the user
 * in. The username and password come from the fragment arguments. When both are empty, the agree
 * and disagree buttons are hidden and the screen is display-only. Disagree shows a toast and
 * closes the screen. Agree stores the acceptance in the config file first, then attempts the
 * login.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cyritro;
using Cyritro.Presentation.ELD;
using Evteza;
using Evteza.IO;
using Cyritro.Views;

namespace Cyritro.Presentation.ELDDriver
{
    class ELDTermsAndConditions : ELDFragment
    {
        Button disagree;
        Button agree;
        /// <summary>
        /// Prefix for the config key. For example, username "abc" is stored under "TermIdabc" with
        /// the value "abc".
        /// </summary>
        private const string TermId = "TermId";

        protected Cyritro.CyritroApplication application;
        private string username;
        private string password;

        public ELDTermsAndConditions()
            : base((int)Cyritro.eLDView.ELDTermsAndConditions, "ELDTermsAndConditions")
        {
            IsTopLevel = false;
            this.application = ((Cyritro.CyritroApplication)ServiceContainer.GetService<Android.App.Application>());
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Activity.SetTitle(Resource.String.TermsAndConditionsLeft);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var rootView = inflater.Inflate(Resource.Layout.ELD_TermsAndConditions, container, false);

            // Missing arguments throw here and fall back to empty strings, which hides both
            // buttons below.
            try
            {
                username = Arguments.GetString("username");
                password = Arguments.GetString("password");
            }
            catch(Exception)
            {
                username = "";
                password = "";
            }

            // True only when both values are empty, and that is the case that hides the buttons.
            bool hasUserPass = string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password);

            disagree = rootView.FindViewById<Button>(Resource.Id.eld_terms_and_conditions_disagree);
            agree = rootView.FindViewById<Button>(Resource.Id.eld_terms_and_conditions_agree);

            if(hasUserPass)
            {
                HideButton(disagree);
                HideButton(agree);
            }

            disagree.Click += (sender, e) =>
                {
                    var disagreeMsg = PopupToast.MakeText(application.ApplicationContext, 
                        application.GetString(Resource.String.TermsAndConditionsLeft),
                        application.GetString(Resource.String.TermsAndConditionsMustAgree), ToastLength.Short);

                    disagreeMsg.Show();

                    // Closes the screen without saving, so the terms are not recorded as accepted.
                    Finish();
                };

            agree.Click += (sender, e) =>
            {
                // Acceptance is saved before login, so it stays recorded even when the login
                // fails. The next step runs only when Login returns true.
                Save(username);
                if(ELDPlugin.Login(null, username, password))
                {
                    jd.ShowHome();
                }
            };
            return rootView;
        }

        private void HideButton(Button btn)
        {
            btn.Visibility = ViewStates.Gone;
        }


        private void Save(string username)
        {
            IniFile config = RuntimeEnvironment.This.Config;
            String userID = config.GetValue(TermId + username, "");

            // Writes and saves the config only when no value is stored or the stored value
            // differs, so a repeat acceptance does not rewrite the file.
            if (string.IsNullOrEmpty(userID) || !username.Equals(userID))
            {
                config.SetValue(TermId + username, username);
                config.Save();
            }
        }
    }
}
