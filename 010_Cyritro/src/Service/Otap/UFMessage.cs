/*
 * Records an application version and a download URL announced in "UF" server messages and keeps
 * both in the "UF" configuration section. It sets the shared "update.available.Remotely" state
 * when the announced version is newer than the device's. The constructor restores the stored
 * values and raises the flag again after a restart. ClearUFMessage blanks both stored values.
 */
using System;
using Evteza;
using Evteza.IO;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Otap
{
	public class UFMessage
	{
		IniSector UFSetting;
		const string VersionKey = "VersionKey";
		const string UrlKey = "UrlKey";

		int NUMBER_OF_FIELDS = 6;
		BoolState UpdateAvailableRemotely;

		public string Url {
			get { return url; }
			set { 
				url = value;
				UFSetting.SetValue(UrlKey, value);
			}
		}

		public string NewAppVersion
		{
			get { return newAppVersion; }
			set {
				newAppVersion = value;
				UFSetting.SetValue(VersionKey, value);
			}
		}


		public UFMessage()
		{
			SmdpDispatcher.This["UF"].Handler += WiFiDownloadPackageHandler;

			UpdateAvailableRemotely = StateService.This.Find<BoolState>("update.available.Remotely");

			UFSetting = RuntimeEnvironment.This.Config["UF"];
			this.url = UFSetting.GetValue(UrlKey, "");
			this.newAppVersion = UFSetting.GetValue(VersionKey, "");
			if (this.IsNewerVersion(this.NewAppVersion))
			{
				this.UpdateAvailableRemotely.Value = true;
			}
		}

		public void WiFiDownloadPackageHandler(string arg1, SmdpMessage smdp)
		{
			if (smdp.Count < NUMBER_OF_FIELDS)
			{
				smdp.Reason = SmdpMessage.AckReason.IncorrectValue;
				return;
			}

			try
			{
				// The version is compared before it is stored, and both values are saved even when
				// they are not newer; this handler only ever sets the flag to true.
				bool isNewer = this.IsNewerVersion(smdp[4]);
				NewAppVersion = smdp[4];
				Url = smdp[5];
				if (isNewer)
				{
					this.UpdateAvailableRemotely.Value = true;
				}

			}
			catch (Exception oe)
			{
				// A version string that System.Version cannot parse ends up here and is reported
				// as IncorrectValue.
				Logger.Error(this, oe.ToString());
				smdp.Reason = SmdpMessage.AckReason.IncorrectValue;
			}
		}

		public void ClearUFMessage()
		{
			Url = "";
			NewAppVersion = "";
		}

		bool IsNewerVersion(string version)
		{
			DeviceInfo sysInfo = ServiceContainer.GetService<DeviceInfo>();
			// A missing announced or device version means no update.
			if (string.IsNullOrEmpty(version) || string.IsNullOrEmpty(sysInfo.Version))
			{
				return false;
			}
			var announcedVersion = new System.Version(version);
			var currentVersion = new System.Version(sysInfo.Version);
			// Compares each component as a number, so "2.10" is newer than "2.9".
			var newVersion = announcedVersion.CompareTo(currentVersion);
			if (newVersion > 0)
			{
				return true;
			}
			return false;
		}

		string url;
		string newAppVersion;
	}
}
