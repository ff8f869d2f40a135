// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Telephony
{
	/// <summary>
	/// A device with no radio and no SIM: every identity is unknown.
	/// </summary>
	[Register ("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
	public class TelephonyManager : Java.Lang.Object
	{
		internal static readonly TelephonyManager Instance = new TelephonyManager ();

		TelephonyManager ()
		{
		}

		public virtual string DeviceId => null;

		public virtual string Imei => null;

		public virtual string Meid => null;
	}
}
