// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The property is set through the target's C# property of that name, or its SetName (int) method.
using System.Reflection;

namespace Android.Animation
{
	public sealed class ObjectAnimator : ValueAnimator
	{
		ObjectAnimator ()
		{
		}

		public Java.Lang.Object Target { get; set; }

		public string PropertyName { get; set; }

		public static ObjectAnimator OfInt (Java.Lang.Object target, string propertyName, params int [] values)
		{
			var a = new ObjectAnimator { Target = target, PropertyName = propertyName };
			a.SetIntValues (values);
			return a;
		}

		public new ObjectAnimator SetDuration (long duration)
		{
			base.SetDuration (duration);
			return this;
		}

		internal override void SetAnimatedValue (int value)
		{
			if (Target == null || string.IsNullOrEmpty (PropertyName))
				return;
			var name = char.ToUpperInvariant (PropertyName [0]) + PropertyName.Substring (1);
			var type = Target.GetType ();
			var p = type.GetProperty (name, BindingFlags.Instance | BindingFlags.Public);
			if (p != null && p.CanWrite && p.PropertyType == typeof (int)) {
				p.SetValue (Target, value);
				return;
			}
			type.GetMethod ("Set" + name, BindingFlags.Instance | BindingFlags.Public, null, new [] { typeof (int) }, null)?.Invoke (Target, new object [] { value });
		}
	}
}
