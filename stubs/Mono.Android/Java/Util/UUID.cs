// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Java.Util
{
	public sealed class UUID : Java.Lang.Object
	{
		readonly Guid value;

		UUID (Guid value)
		{
			this.value = value;
		}

		public static UUID FromString (string name)
		{
			// Guid.Parse also accepts forms Java's fromString rejects, and throws FormatException
			// where Java throws IllegalArgumentException.
			return new UUID (Guid.Parse (name));
		}

		public static UUID RandomUUID ()
		{
			return new UUID (Guid.NewGuid ());
		}

		public override bool Equals (object obj)
		{
			var other = obj as UUID;
			return other != null && other.value == value;
		}

		public override int GetHashCode ()
		{
			return value.GetHashCode ();
		}

		public override string ToString ()
		{
			return value.ToString ();
		}
	}
}
