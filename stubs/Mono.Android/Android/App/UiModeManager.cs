// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device's UI mode: the night mode and car mode the app sets show in the configuration every
// context's resources report (Auto is day here, as the device has no clock of daylight). A change
// reaches each activity as Android delivers it: OnConfigurationChanged where the activity declares
// it handles UI mode changes, else the activity is recreated.
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.App
{
	public class UiModeManager : Java.Lang.Object
	{
		internal static UiModeManager Instance { get; } = new UiModeManager ();

		UiNightMode nightMode = UiNightMode.No;

		public static UiModeManager FromContext (Context context) => context.GetSystemService (Context.UiModeService) as UiModeManager;

		public virtual UiNightMode NightMode {
			[return: GeneratedEnum]
			get => nightMode;
			[param: GeneratedEnum]
			set {
				nightMode = value;
				var mode = Resources.System.Configuration.UiMode;
				Change ((mode & ~UiMode.NightMask) | (value == UiNightMode.Yes ? UiMode.NightYes : UiMode.NightNo));
			}
		}

		public virtual void EnableCarMode ([GeneratedEnum] EnableCarModeFlags flags)
		{
			Change ((Resources.System.Configuration.UiMode & ~UiMode.TypeMask) | UiMode.TypeCar);
		}

		public virtual void DisableCarMode ([GeneratedEnum] DisableCarModeFlags flags)
		{
			Change ((Resources.System.Configuration.UiMode & ~UiMode.TypeMask) | UiMode.TypeNormal);
		}

		static void Change (UiMode mode)
		{
			var config = Resources.System.Configuration;
			if (config.UiMode == mode)
				return;
			config.UiMode = mode;
			ActivityThread.Post (() => {
				foreach (var activity in ActivityThread.Activities) {
					if (activity.IsFinishing || activity.IsDestroyed)
						continue;
					var handled = activity.GetType ().GetCustomAttribute<ActivityAttribute> ()?.ConfigurationChanges ?? 0;
					if ((handled & ConfigChanges.UiMode) != 0)
						activity.OnConfigurationChanged (new Configuration (config));
					else
						activity.Recreate ();
				}
			});
		}
	}
}
