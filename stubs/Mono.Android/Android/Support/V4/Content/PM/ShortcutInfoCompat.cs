// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content;
using Android.Support.V4.Graphics.Drawable;

namespace Android.Support.V4.Content.PM
{
	public class ShortcutInfoCompat : Java.Lang.Object
	{
		ShortcutInfoCompat ()
		{
		}

		internal string Id { get; private set; }

		internal string ShortLabel { get; private set; }

		internal IconCompat Icon { get; private set; }

		internal Intent Intent { get; private set; }

		public class Builder : Java.Lang.Object
		{
			readonly ShortcutInfoCompat info = new ShortcutInfoCompat ();

			public Builder (Context context, string id)
			{
				info.Id = id;
			}

			public Builder SetShortLabel (string shortLabel)
			{
				info.ShortLabel = shortLabel;
				return this;
			}

			public Builder SetIcon (IconCompat icon)
			{
				info.Icon = icon;
				return this;
			}

			public Builder SetIntent (Intent intent)
			{
				info.Intent = intent;
				return this;
			}

			/// <summary>
			/// Build checks nothing here, unlike the support library, which throws when the label
			/// or intent is missing.
			/// </summary>
			public ShortcutInfoCompat Build () => info;
		}
	}
}
