// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A toast shown is written out as a notice by the host.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast (string text)
		{
			this.text = text;
		}

		public Toast (Context context)
		{
		}

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text) { Duration = duration };

		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast (context.Resources.GetString (resId)) { Duration = duration };

		public View View { get; set; }

		public ToastLength Duration { get; set; }

		public GravityFlags Gravity { get; private set; }

		public void SetGravity (GravityFlags gravity, int xOffset, int yOffset) => Gravity = gravity;

		/// <summary>The notice says the toast's text, or the texts of its own view.</summary>
		public void Show ()
		{
			if (View == null && text == null)
				throw new Java.Lang.RuntimeException ("setView must have been called");
			ActivityThread.Notice ("toast: " + (View != null ? TextOf (View) : text));
		}

		static string TextOf (View v)
		{
			if (v is TextView t)
				return t.Text;
			var parts = new List<string> ();
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++) {
					var s = TextOf (g.GetChildAt (i));
					if (!string.IsNullOrEmpty (s))
						parts.Add (s);
				}
			return string.Join (" ", parts);
		}
	}
}
