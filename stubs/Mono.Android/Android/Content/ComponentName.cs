// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Names an app class; the managed type is kept so the stand-in can create it.
using System;
using Android.App;

namespace Android.Content
{
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
		}

		public ComponentName (Context pkg, string cls) : this (pkg.PackageName, cls)
		{
		}

		public ComponentName (Context pkg, Type cls) : this (pkg.PackageName, ActivityThread.GetJavaName (cls))
		{
			Type = cls;
		}

		internal ComponentName (Type cls) : this (ActivityThread.PackageName, ActivityThread.GetJavaName (cls))
		{
			Type = cls;
		}

		public string PackageName { get; }
		public string ClassName { get; }
		public string ShortClassName => ClassName.StartsWith (PackageName + ".") ? ClassName.Substring (PackageName.Length) : ClassName;
		internal Type Type { get; }

		public string FlattenToString () => PackageName + "/" + ClassName;

		public override string ToString () => "ComponentInfo{" + FlattenToString () + "}";

		public override bool Equals (object obj) => obj is ComponentName c && c.PackageName == PackageName && c.ClassName == ClassName;

		public override int GetHashCode () => (PackageName + "/" + ClassName).GetHashCode ();
	}
}
