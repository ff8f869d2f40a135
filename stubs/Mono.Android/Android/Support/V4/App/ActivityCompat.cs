// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The support library's permission calls go to the activity's own (API 23 and later); a null
// activity throws Java's NullPointerException, as on a device.
using Android.App;
using Android.Content.PM;
using Android.Runtime;

namespace Android.Support.V4.App
{
	public class ActivityCompat : Java.Lang.Object
	{
		public interface IOnRequestPermissionsResultCallback : IJavaObject
		{
			void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults);
		}

		public static void RequestPermissions (Activity activity, string [] permissions, int requestCode)
		{
			if (activity == null)
				throw new Java.Lang.NullPointerException ();
			activity.RequestPermissions (permissions, requestCode);
		}

		/// <summary>No request has been refused yet with a user looking on, so no rationale is due.</summary>
		public static bool ShouldShowRequestPermissionRationale (Activity activity, string permission)
		{
			if (activity == null)
				throw new Java.Lang.NullPointerException ();
			return false;
		}
	}
}
