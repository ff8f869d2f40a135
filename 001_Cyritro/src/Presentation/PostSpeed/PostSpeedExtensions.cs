/*
 * Keeps the posted-speed list preference on a settings screen in step with the posted-speed alert
 * singleton. Building removes the preference from its category when no alert exists. Otherwise it
 * copies Visible into the selected index and Enabled into the preference's state and summary.
 * Updating copies the chosen value back into Visible. Both methods find the preference by its
 * string-resource key.
 */
using System;
using Android.OS;
using Android.Preferences;
using Cyritro.Presentation.Common;
using Cyritro.Service.PostSpeed;
using Cyritro.Views;
using Evteza;

namespace Cyritro.Presentation.PostSpeed
{
    public static class PostSpeedExtensions
    {
        public static void BuildPostedSpeedPreference(this PreferenceFragment settingFragment)
        {
            var settingPref = GetPostedSpeedPreference(settingFragment);
            var postSpeedAlert = Singleton<IPostSpeedAlert>.This;
            if (postSpeedAlert == null)
            {
                var pCategory = settingFragment.FindPreference("pref_dorleren_info") as PreferenceCategory;
                pCategory.RemovePreference(settingPref);
                return;
            }
            var enable = postSpeedAlert.Enabled;
            var visible = postSpeedAlert.Visible;
            // Index 1 selects the visible entry and index 0 the hidden one.
            settingPref.SetValueIndex(visible ? 1 : 0);
            // While the alert is disabled, the summary shows a fixed string instead of the chosen
            // entry.
            settingPref.Summary = enable ? settingPref.Entry : settingFragment.GetString(Cyritro.Resource.String.setting_general_post_speed_alert_summary_);
            settingPref.Enabled = enable;
        }

        public static void UpdatePostedSpeedPreference(this PreferenceFragment settingFragment)
        {
            if (Singleton<IPostSpeedAlert>.This != null)
            {
                var setPref = GetPostedSpeedPreference(settingFragment);
                // Any value other than "1" hides the alert.
                var visible = setPref.Value == "1";
                Singleton<IPostSpeedAlert>.This.Visible = visible;
                setPref.Summary = setPref.Entry;
            }
        }

        static ListPreference GetPostedSpeedPreference(this PreferenceFragment settings)
        {
            return settings.FindPreference(settings.GetString(Resource.String.pref_post_speed_key)) as ListPreference;
        }
    }

}
