// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.IO;

namespace Android.Bluetooth
{
	/// <summary>
	/// A socket to a device that is not there: Connect fails as it does when the peer is out of
	/// range.
	/// </summary>
	public sealed class BluetoothSocket : Java.Lang.Object
	{
		internal BluetoothSocket (BluetoothDevice device)
		{
			RemoteDevice = device;
		}

		public BluetoothDevice RemoteDevice { get; }

		public bool IsConnected => false;

		public Stream InputStream => Stream.Null;

		public Stream OutputStream => Stream.Null;

		public void Connect ()
		{
			throw new Java.IO.IOException ("read failed, socket might closed or timeout");
		}

		public void Close ()
		{
		}
	}
}
