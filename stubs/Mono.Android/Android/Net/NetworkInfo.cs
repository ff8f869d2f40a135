// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Net
{
	/// <summary>
	/// Type and IsConnectedOrConnecting are fixed values, so no instance ever reports a change of
	/// state.
	/// </summary>
	[Register ("android/net/NetworkInfo", DoNotGenerateAcw = true)]
	public class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo ()
		{
		}

		public virtual ConnectivityType Type => ConnectivityType.Wifi;

		public virtual bool IsConnectedOrConnecting => true;

		[Register ("android/net/NetworkInfo$State", DoNotGenerateAcw = true)]
		public sealed class State : Java.Lang.Object
		{
			readonly string name;

			State (string name)
			{
				this.name = name;
			}

			public static State Connected { get; } = new State ("CONNECTED");

			public static State Disconnected { get; } = new State ("DISCONNECTED");

			public override string ToString ()
			{
				return name;
			}
		}
	}
}
