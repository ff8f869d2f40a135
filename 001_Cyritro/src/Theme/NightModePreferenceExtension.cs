/*
 * Fills the night-mode list preference from resource arrays, then selects and shows as its summary
 * the entry for the night mode reported by the registered IUiModeControl service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Evteza;

namespace Cyritro.Theme {
	public static class NightModePreferenceExtension {
		public static void InitNightMode(this PreferenceFragment setting) {
			UiNightMode nightMode = ServiceContainer.GetService<IUiModeControl>().NightMode;

			ListPreference preference = setting.FindPreference(setting.GetString(Resource.String.md_night_mode)) as ListPreference;
			setting.PreferenceScreen.RemovePreference(preference);

			preference.SetEntries(((Fragment)setting).Resources.GetStringArray(Resource.Array.night_mode_entries));
			preference.SetEntryValues(((Fragment)setting).Resources.GetStringArray(Resource.Array.night_mode_values));
			// The enum value is used directly as the index, so both arrays must list the modes in
			// UiNightMode's numeric order.
			preference.SetValueIndex((int) nightMode);
			preference.Summary = preference.Entry;
		}
	}
}
