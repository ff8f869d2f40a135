/*
 * Shows the terms-and-conditions page as a non-top-level fragment. When a PIN is passed in the
 * arguments, the user can agree, which records acceptance for that PIN and logs in. The user can
 * also disagree, which shows a notice and closes the page. With no PIN, both buttons are hidden
 * and the page is read-only.
 */
using System;
using System.Text;

using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Evteza;
using Evteza.IO;
using Evteza.Diagnostics;

using Cyritro.Presentation.Driver;
using Cyritro.Views;

namespace Cyritro.Presentation.Terms
{
    public class TermsAndConditions : DriverFragment
    { 
        private Button disagree, agree;
        private string pin;
        private const string TermId = "TermId";
        protected  CyritroApplication application;

        public TermsAndConditions():base((int)Cyritro.Defines.ViewDefines.TermsAndConditions,"TermsAndConditions")
        {
            IsTopLevel = false;
            application = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Activity.SetTitle(Resource.String.TermsCondition);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var v = inflater.Inflate(Resource.Layout.terms_and_conds, container, false);
            try
            {
                // When the fragment was created without a bundle, Arguments is null; this throws
                // and leaves the PIN empty.
                pin = Arguments.GetString("pin");
            }
            catch(Exception)
            {
                pin = "";
            }

            // A missing key yields null rather than an exception; IsNullOrEmpty treats that the
            // same as the empty fallback.
            var hideButton = string.IsNullOrEmpty(pin);

            disagree = v.FindViewById<Button>(Resource.Id.TermsDisAgree);
            agree = v.FindViewById<Button>(Resource.Id.TermsAgree);

            if (hideButton)
            {
                HideButton(disagree);
                HideButton(agree);

            }

            disagree.Click += (s, e) =>
            {
                Toast t = PopupToast.MakeText(application.ApplicationContext, application.GetString(Resource.String.TermsCondition), application.GetString(Resource.String.DISAGREE_TEXT), ToastLength.Short);
                t.Show();
                Finish();

                
            };

            agree.Click += (s, e) =>
            {
                // Acceptance is saved before the login attempt, so it stays recorded even if login
                // fails and home is not shown.
                Save(pin);
                if (DriverPlugin.Login(null, pin))
                {
                    jd.ShowHome();
                }
            };
            return v;
        }

        private void HideButton(Button btn)
        {
            btn.Visibility = ViewStates.Gone;
        }

        private void Save(string pin)
        {
            var config = RuntimeEnvironment.This.Config;
            var term = config.GetValue(TermId + pin, "");
            // Example: PIN "1234" is stored under key "TermId1234" with value "1234"; the config
            // is written only when that entry is missing or holds a different value.
            if (string.IsNullOrEmpty(term) || !pin.Equals(term))
            {
                config.SetValue(TermId + pin, pin);
                config.Save();
            }
        }
    }
}
