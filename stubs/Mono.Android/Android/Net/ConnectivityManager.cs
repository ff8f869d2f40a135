// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Net
{
	/// <summary>
	/// The machine's network is the device's: a connected Wi-Fi network.
	/// </summary>
	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
		public const string ExtraIsFailover = "isFailover";
		public const string ExtraNoConnectivity = "noConnectivity";
		public const string ExtraOtherNetwork = "otherNetwork";
		public const string ExtraReason = "reason";

		internal static readonly ConnectivityManager Instance = new ConnectivityManager ();

		ConnectivityManager ()
		{
		}

		public virtual NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo ();
	}
}
