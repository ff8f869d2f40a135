// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device has no network adapter attached: only the loopback interface, which has no
// hardware address.
using System.Collections.Generic;
using Android.Runtime;
using Java.Util;

namespace Java.Net
{
	[Register ("java/net/NetworkInterface", DoNotGenerateAcw = true)]
	public sealed class NetworkInterface : Java.Lang.Object
	{
		NetworkInterface (string name)
		{
			Name = name;
		}

		public static IEnumeration NetworkInterfaces {
			get { return new Enumeration (new List<Java.Lang.Object> { new NetworkInterface ("lo") }); }
		}

		public string Name { get; }

		public byte[] GetHardwareAddress ()
		{
			return null;
		}

		sealed class Enumeration : Java.Lang.Object, IEnumeration
		{
			readonly List<Java.Lang.Object> items;
			int next;

			public Enumeration (List<Java.Lang.Object> items)
			{
				this.items = items;
			}

			public bool HasMoreElements => next < items.Count;

			public Java.Lang.Object NextElement ()
			{
				return items [next++];
			}
		}
	}
}
