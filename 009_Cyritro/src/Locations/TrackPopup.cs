/*
 * Subscribes three handlers to the popup service when constructed: geofence enter or exit,
 * geofence overspeed, and global overspeed. Each handler builds a localized title and message,
 * sends a text to the device inbox through QubeDevice, and then hands title and message to the
 * subclass's ShowNotification. Speeds are formatted twice: the value multiplied by 0.621371, the
 * kilometre-to-mile factor, and the raw value.
 */
using System;
using Evteza.Diagnostics;
using Cyritro.Qube;
using Cyritro.Language;
using Cyritro.Qube.OverSpeed;
using Evteza;

namespace Cyritro.Locations
{
	public abstract class TrackPopup
	{
		const string TAG = "TrackPopup";

		public TrackPopup()
		{
			var popupService = ServiceContainer.GetService<IPopupService>();
			// The string keys must match the names under which these popups are raised. Each
			// lambda forwards the typed payload to one private handler.
			popupService.Add<Geofence>("genfence.popup", g => ShowGeofenceNotification(g));
			popupService.Add<GeofenceOverSpeed>("genfence.overspeed.alert", data => ShowGeofenceOverSpeedAlert(data));
			popupService.Add<OverSpeedMonitor>("global.overspeed.alert", data => ShowGlobalOverSpeedAlert(data));
			Logger.Info(TAG, "Initialized");
		}

		private void ShowGlobalOverSpeedAlert(OverSpeedMonitor overSpeedMonitor)
		{
			var lang = ServiceContainer.GetService<ILangStorage>();
			string title = String.Format("{0} - {1}", lang.GetText("app_name"), lang.GetText("speed_alert"));
			// The localized text receives two arguments: the converted value and the raw value.
			// For example, 100 becomes 62.1371 and 100.
			var msg = String.Format(lang.GetText("ovr_spd_gen"), overSpeedMonitor.MaxAverageOverSpeed * 0.621371f, overSpeedMonitor.MaxAverageOverSpeed);

			QubeDevice.SendTextMessageToInbox(
				GetMsgTxt(lang, 
					lang.GetText("speed_alert"), overSpeedMonitor.MaxAverageOverSpeed, overSpeedMonitor.SpeedStartThreshold)
			);

			ShowNotification(title, msg);
		}


		private void ShowGeofenceOverSpeedAlert(GeofenceOverSpeed geoOverSpeed)
		{
			// The overspeed payload is used through its Geofence members (Name, OverSpeed,
			// SpeedStartThreshold).
			var geo = geoOverSpeed as Geofence;

			var lang = ServiceContainer.GetService<ILangStorage>();
			string title = string.Format("{0} - {1} {2}", lang.GetText("app_name"), lang.GetText("geo_speed_alert"), geo.Name);
			var msg = string.Format(lang.GetText("ovr_spd_gen"), geo.OverSpeed * 0.621371f, geo.OverSpeed);

			QubeDevice.SendTextMessageToInbox(
				GetMsgTxt(lang,
					String.Format("{0} {1}", lang.GetText("geo_speed_alert"), geo.Name), geo.OverSpeed, geo.SpeedStartThreshold)
			);

			ShowNotification(title, msg);
		}

		/// <summary>
		/// Joins three lines with CRLF: the title, the current speed and the allowed speed. Each
		/// speed is given in both units, and there is no newline after the last line.
		/// </summary>
		private string GetMsgTxt(ILangStorage lang, string title, int current, int allowed)
		{
			return string.Format("{0}\r\n", title) + 
					string.Format("{0}\r\n", string.Format(lang.GetText("current_spd"), current * 0.621371f, current)) +
					string.Format(lang.GetText("allowed_spd"), allowed * 0.621371f, allowed);
		}

		private void ShowGeofenceNotification(Geofence geofence)
		{
			// Geofence enter and exit popups are dropped until the runtime environment reports it
			// is initialized. The overspeed handlers have no such check.
			if (!RuntimeEnvironment.This.Initialized)
				return;

			var lang = ServiceContainer.GetService<ILangStorage>();
			bool isEnter = geofence.Enter;

			string title = String.Format("{0} - {1} {2}", lang.GetText("app_name"), lang.GetText("geofence"), geofence.Name);
			string message = String.Format("{0}: {1}", geofence.Name, isEnter ? lang.GetText("geo_entered") : lang.GetText("geo_exited"));

			QubeDevice.SendTextMessageToInbox(
				String.Format("{0} {1} - {2}.", geofence.Name, lang.GetText("geofence"), isEnter ? lang.GetText("geo_entered") : lang.GetText("geo_exited"))
			);

			ShowNotification(title, message);
		}

		/// <summary>
		/// Subclasses decide how the title and message are displayed.
		/// </summary>
		protected abstract void ShowNotification(string title, string message);
	}
}
