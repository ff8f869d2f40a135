/*
 * Validates registration keys, picks the matching server from a static table keyed by server id,
 * and registers the device over HTTP. A key's digits select the server id. ChangeAvlServer points
 * the HTTP channel at that server. StartRegistration calls the channel on a background task and
 * maps the response state to success or a localized message. On success, Save stores the key in
 * the runtime config. ValidateRegistration re-runs this with the saved key until one attempt
 * succeeds. The fields key, pin, srvNum, baseUrl, lastBaseUrl and regResp carry state between
 * these calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyritro.Language;
using Cyritro.RunTime;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Presentation.Registrations {
	public class RegistrationService {
		/// <summary>
		/// Set as a side effect by ValidateKey, StartRegistration and ChangeAvlServer's caller;
		/// Registration and Save read it.
		/// </summary>
		int srvNum;
		const string TAG = "RegistrationService";
		const string RegKey = "RegKey";
		string gcmSentId = "YOUR_DEV_SENDER_ID";
		const int KeyLength = 19;
		static Dictionary<int, Registration> registrations;
		readonly CyritroBaseEngine engine;

		public string GcmSentId {
			get {
				return gcmSentId;
			}
			set {
				gcmSentId = value;
			}
		}

		/// <summary>
		/// Builds a new one-element array on each call.
		/// </summary>
		public string[] SentIds {
			get {
				return new string [] { gcmSentId };
			}
		}

		public static Dictionary<int, Registration> Registrations {
			get {
				return registrations;
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException if srvNum is not a table key; 0 is present, so the default
		/// value resolves.
		/// </summary>
		public Registration Registration {
			get {
				return Registrations [srvNum];
			}
		}

		/// <summary>
		/// ToDictionary throws on a duplicate ServerId, so each id in the table must be unique.
		/// </summary>
		static RegistrationService()
		{
			registrations = new Dictionary<int,Registration> ();
			registrations = new List<Registration> {
				new Registration ("GO-70", 70, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go70").InitForGOServers(),
				new Registration ("GO-71", 71, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go71").InitForGOServers(),
				new Registration ("GO-72", 72, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go72").InitForGOServers(),
				new Registration ("GO-73", 73, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go73").InitForGOServers(),
				new Registration ("GO-76", 76, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go76").InitForGOServers(),
				new Registration ("GO-80", 80, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go80").InitForGOServers(),
				new Registration ("GO-81", 81, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go81").InitForGOServers(),
				new Registration ("GO-82", 82, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go82").InitForGOServers(),
				new Registration ("GO-83", 83, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go83").InitForGOServers(),
				new Registration ("GO-86", 86, "YOUR_GO_SENDER_ID", "onlineavl2qtr-go86").InitForGOServers(),
				new Registration ("FW02", 90, "YOUR_GO_SENDER_ID", "onlineavl2qtr-fw02").InitForGOServers(),
				new Registration ("AU", 10, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-au"),
				new Registration ("MX", 15, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-mx"),
				new Registration ("NZ", 17, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-nz"),
				new Registration ("UK", 18, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-uk"),
				new Registration ("US", 19, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-us"),
				new Registration ("Development", 1, "YOUR_DEV_SENDER_ID", "plintdev").InitForDevServer(),
				new Registration ("GO.UAT", 2, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-gouat"),
				new Registration ("NZ.UAT", 5, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-nzuat"),
				new Registration ("UK.UAT", 3, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-ukuat"),
				new Registration ("US.UAT", 4, "YOUR_PROD_SENDER_ID", "onlineavl2qtr-usuat"),
				new Registration ("NW-PL-AVL3-12", 20, "YOUR_PROD_SENDER_ID", "nw-pl-avl3-1-2"),
				new Registration ("Cyritro", 0, "YOUR_LOCAL_SENDER_ID", "10.0.2.2:8080"),
			}.ToDictionary (r => r.ServerId, r => r);
		}

		public RegistrationService (CyritroBaseEngine engine)
		{
			this.engine = engine;
		}

		public string AvlId {
			get {
				return engine.DeviceInfo.AvlIdState.Value;
			}
		}

		/// <summary>
		/// Each failed check falls through to one shared failure path, which logs the localized
		/// error and passes it to alert. A valid key has 19 characters, no spaces, at least five
		/// dash-separated parts with minimum lengths, a month-like value up to 12, a date-like
		/// value up to 31, and a known server id.
		/// </summary>
		public bool ValidateKey (string key, System.Action<string> alert = null)
		{
			if (string.IsNullOrEmpty (key)) {
			} else if (key.IndexOf (' ') >= 0) {
			} else if (key.Length != KeyLength) {
			} else {
				string[] parts = key.Split ('-');
				if (parts.Length >= 5 && parts [1].Length >= 3 && parts [2].Length >= 3
					&& parts [3].Length >= 2 && parts [4].Length >= 1) {
					string prefix = parts [1];
					// The server id is built from the third and first characters of the second
					// part. For example, "ABC-9Z1-X03-Y1-1234" gives 1*10+9 = 19, month 0*10+1 = 1
					// and date 3*10+1 = 31, so it passes.
					srvNum = (prefix [2] - '0') * 10 + (prefix [0] - '0');
					int testMonth = (parts [2] [1] - '0') * 10 + (parts [3] [1] - '0');
					int testDate = (parts [2] [2] - '0') * 10 + (parts [4] [0] - '0');
					if (testMonth > 12 || testDate > 31
						|| !registrations.ContainsKey (srvNum)) {
					} else {
						return true;
					}
				}
			}

			var failedMessage = ServiceContainer
				.GetService<ILangStorage> ()
				.GetText ("reg_key_error");
			Logger.Debug (TAG, failedMessage);
			if (alert != null) {
				alert (failedMessage);
			}
			return false;
		}

		/// <summary>
		/// Uses the same arithmetic as ValidateKey without any checks, so the key must already have
		/// a second part of at least three characters.
		/// </summary>
		int GetServerId (string key)
		{
			string prefix = key.Split ('-') [1];
			return (prefix [2] - '0') * 10 + (prefix [0] - '0');
		}

		/// <summary>
		/// A null reply becomes state -1, which StartRegistration's switch reports as a network
		/// failure.
		/// </summary>
		void Register (string key, string pin)
		{
			regResp = engine.HttpChannel.Register (key, pin, AvlId);
			if (regResp == null) {
				regResp = new RegResponse { RegState = (RegistrationStates)(-1) };
			}
		}

		/// <summary>
		/// The server is switched before the HTTP call, so Register posts to the server encoded in
		/// the key.
		/// </summary>
		public void StartRegistration (string key, string pin, System.Action<RegResponse, bool> completion)
		{
			this.key = key;
			this.pin = pin;
			srvNum = GetServerId (this.key);
			ChangeAvlServer (srvNum);

			#pragma warning disable 4014
			// The continuation reads regResp only after Register has finished and stored it, and
			// it maps the state to the text keys. Registered and Success both save the key and
			// count as success.
			Task.Factory.StartNew (() => {
				Register (key, pin);
			}).ContinueWith (t => {
				bool success = false;
				string message = string.Empty;
				switch (regResp.RegState) {
				case RegistrationStates.Registered:
				case RegistrationStates.Success:
					Save ();
					success = true;
					break;
				case RegistrationStates.Preparing:
					message = "reg_prepare";
					break;
				case RegistrationStates.Unauthorised:
					message = "reg_failed";
					break;
				default:
					message = "reg_failed_network";
					break;
				}
				if (!success) {
					var lang = ServiceContainer.GetService<ILangStorage> ();
					regResp.Content = lang.GetText (message);
					Logger.Debug (TAG, regResp.Content);
				}
				if (completion != null) {
					completion (regResp, success);
				}
			});
			#pragma warning restore 4014
		}

		public void ValidateRegistration (System.Action<RegResponse, bool> completion)
		{
			// After one successful check, later calls return immediately and never invoke
			// completion.
			if (regChecked) {
				return;
			}

			Logger.Debug (TAG, "Start checking the registration state");
			string regKey = RuntimeEnvironment.This.Config.GetValue(RegKey, "");
			string address = engine.HttpChannel.BaseUrl;
			// ValidateKey also sets srvNum, which the next branch uses to pick the sender id.
			if (string.IsNullOrEmpty (regKey) || false == ValidateKey (regKey)
				|| string.IsNullOrEmpty (address)) {
				var r = new RegResponse {RegState = RegistrationStates.Unauthorised };
				completion (r, false);
			} else {
				GcmSentId = registrations [srvNum].SentId;
				// Re-registers with the saved key and an empty pin.
				StartRegistration (regKey, "", (r,b) => {
					if (b) {
						regChecked = true;
					}
					if (completion != null) {
						completion (r, b);
					}
				});
			}
		}

		/// <summary>
		/// Clears the saved key, so the next ValidateRegistration reports Unauthorised.
		/// </summary>
		public void Reset ()
		{
			var ini = RuntimeEnvironment.This.Config;
			ini.SetValue (RegKey, "");
			ini.Save ();
		}

		string key, pin, baseUrl, lastBaseUrl;
		RegResponse regResp;
		bool regChecked;

		/// <summary>
		/// Server id 0 gets a plain http address; every other id gets an https address built from
		/// its UrlName.
		/// </summary>
		public static string GetHttpAddress (int srvId)
		{
			var registration = registrations [srvId];
			if (srvId == 0) {
				return string.Format ("http://{0}/api", registration.UrlName);
			}
			return string.Format ("https://{0}.telematics.example/onlineavl/qtr/api", registration.UrlName);
		}

		public void ChangeAvlServer (int srvNum, System.Action<bool> completedAction = null)
		{
			var registration = registrations [srvNum];
			baseUrl = GetHttpAddress(srvNum);

			if (engine.DeviceInfo.DeviceModel == DeviceModel.SmartPhone) {
				engine.HttpChannel.TestMode = (srvNum == 0);
			}
			// The previous URL is kept so that completedAction and Save can tell whether the
			// server changed. completedAction gets true when it did.
			lastBaseUrl = engine.HttpChannel.BaseUrl;
			engine.HttpChannel.BaseUrl = baseUrl;
			engine.ServerName = registrations [srvNum].Name;
			GcmSentId = registration.SentId;

			if (completedAction != null) {
				completedAction (!lastBaseUrl.Equals (this.baseUrl));
			}
		}

		void Save ()
		{
			var ini = RuntimeEnvironment.This.Config;
			GcmSentId = registrations [srvNum].SentId;

			// When the base URL changed from a non-empty previous one, the notification key is
			// cleared.
			if (!string.IsNullOrEmpty (lastBaseUrl) && !lastBaseUrl.Equals (baseUrl)) {
				engine.DeviceInfo.UpdateNotificationKey ("");
			}

			var savedKey = ini.GetValue (RegKey, "");
			// The config file is written only when the key differs from the stored one.
			if (string.IsNullOrEmpty (savedKey) || !key.Equals (savedKey)) {
				ini.SetValue (RegKey, key);
				ini.Save ();
			}
		}
	}
}
