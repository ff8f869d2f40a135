// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A class is known by its name only: reflection finds no member, as on a device whose framework
// holds nothing the caller looks for.
using System;
using Android.Runtime;
using Java.Lang.Reflect;

namespace Java.Lang
{
	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		Class (string name)
		{
			Name = name;
		}

		public string Name { get; }

		public static Class ForName (string className)
		{
			return null;
		}

		public static Class FromType (Type type)
		{
			return new Class (type.FullName);
		}

		public Field GetDeclaredField (string name)
		{
			return null;
		}

		public Method GetDeclaredMethod (string name, params Class[] parameterTypes)
		{
			return null;
		}

		public override string ToString ()
		{
			return "class " + Name;
		}
	}
}
