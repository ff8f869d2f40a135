/*
 * Chooses where the night mode setting is kept and keeps the app theme in step with it. On
 * Dorleren670 devices a Dorleren670NightMode handler does the work. Otherwise this class reads and
 * writes UiModeManager itself, and on tablets it starts a TwilightService whose callback resyncs
 * while the mode is Auto. SyncNightMode compares IsNight with ThemeUtils through Toggle, then
 * recreates the given activity at once or remembers to do it on a later call. Below API 23,
 * setting the mode also turns on car mode, which TurnOnDisplay suspends while the display is off.
 */
using Android.App;
using Android.Content.Res;
using Android.OS;
using Cyritro.Dorleren.Theme;
using Cyritro.Misc;
using Cyritro.Views;
using Evteza;

namespace Cyritro.Theme {
	/// <summary>
	/// Picks the night mode source: a Dorleren670 handler, or this class backed by UiModeManager with
	/// a twilight service on tablets.
	/// </summary>
	public class UiModeControl : INightModeAccessor, IUiModeControl, ICarModeControl {
		readonly UiModeManager uiModeManager;
		readonly Application application;
		INightModeAccessor nightModeAccessor;
		bool isNotDorleren670;
		TwilightService twilightService;
		ViewManager viewManager;
		bool recreateLate;    // recreate activity when user touch screen

		bool enableCarMode, temporaryDisableCarMode;

		public UiModeControl(Application application) {
			this.application = application;

			enableCarMode = false;
			temporaryDisableCarMode = false;

			// uiModeManager must be assigned before InitNightModeAccessor, because GetNightMode
			// and SetNightMode read it during setup.
			uiModeManager = UiModeManager.FromContext(application);
			InitNightModeAccessor();
		}

		#region set night mode accessor
		private void InitNightModeAccessor() {
			var deviceInfo = ServiceContainer.GetService<DeviceInfo>();

			if(deviceInfo.IsDorleren670()) {
				nightModeAccessor = new Dorleren670NightMode(this);
			} else {
				isNotDorleren670 = deviceInfo.IsTablet;

				nightModeAccessor = this;

				if(isNotDorleren670) {    // dorleren dezl580 still not needed
					viewManager = ServiceContainer.GetService<Views.ViewManager>();

					// The callback ignores its argument and re-reads IsNight; with
					// allowToCreateLate set, the recreate is deferred when viewManager.Owner is
					// null.
					twilightService = new TwilightService((night) => {
						if(NightMode == UiNightMode.Auto)
							SyncNightMode(viewManager.Owner, true);
					});

					ServiceContainer.AddService(twilightService);

					twilightService.Start();
				}

				// Reapplies the mode the system already reports, which below API 23 also switches
				// car mode on.
				SetNightMode(GetNightMode());
			}

			// No activity is passed here, so this call only aligns ThemeUtils with the current
			// mode and never recreates anything.
			SyncNightMode();
		}

		public bool IsNight {
			get {
				// In Auto mode on tablets the twilight service decides; otherwise the NightYes bit
				// of the current configuration decides.
				if(NightMode == UiNightMode.Auto && isNotDorleren670)
					return twilightService.IsNight;

				Configuration config = application.Resources.Configuration;
				UiMode uiMode = config.UiMode;
				return (uiMode & UiMode.NightYes) == UiMode.NightYes;
			}
		}

		/// <summary>
		/// for manual only
		/// </summary>
		/// <returns>recreate on return</returns>
		public bool SyncNightMode(Activity activity = null, bool allowToCreateLate = false) {
			CheckNightTime();

			// If the theme changed and an activity is given, that activity is recreated. If there
			// is no activity but allowToCreateLate is set, recreateLate is set instead. The next
			// call that has an activity but no change then recreates it, and that call returns
			// false.
			bool recreate = ThemeUtils.This.Toggle(IsNight);
			if(recreate) {
				if(activity != null) {
					// http://stackoverflow.com/questions/6165959/how-to-reload-entire-application-in-android
					UIThreadRunnable.PostDelayed(activity.Recreate, 0);
				} else if(allowToCreateLate)
					recreateLate = allowToCreateLate;
			} else if(recreateLate && activity != null) {
				recreateLate = false;
				UIThreadRunnable.PostDelayed(activity.Recreate, 0);
			}

			return recreate;
		}

		public UiNightMode NightMode {
			get { return nightModeAccessor.GetNightMode(); }
			set {
				if(value == nightModeAccessor.GetNightMode())
					return;

				nightModeAccessor.SetNightMode(value);
			}
		}
		#endregion

		#region INightModeAccessor
		public UiNightMode GetNightMode() {
			return uiModeManager.NightMode;
		}

		public void SetNightMode(UiNightMode mode) {
			if((int) Android.OS.Build.VERSION.SdkInt < 23) {  // process exception by system
				enableCarMode = true;
				uiModeManager.EnableCarMode(0);
			}

			uiModeManager.NightMode = mode;
		}

		/// <summary>
		/// Turning the display off disables car mode only if SetNightMode enabled it, and marks it
		/// as temporary; turning it on re-enables car mode only when that mark is set.
		/// </summary>
		public void TurnOnDisplay(bool on) {
			if(on) {
				if(temporaryDisableCarMode) {
					temporaryDisableCarMode = false;
					uiModeManager.EnableCarMode(0);
				}
			} else if(enableCarMode) {
				uiModeManager.DisableCarMode(0);
				temporaryDisableCarMode = true;
			}
		}
		#endregion

		#region private methods
		private void CheckNightTime() {
			if(twilightService != null && NightMode == UiNightMode.Auto) {
				twilightService.CheckNightTime();
			}
		}
		#endregion
	}
}
