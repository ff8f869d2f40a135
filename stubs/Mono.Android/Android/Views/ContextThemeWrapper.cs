// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper () : base ((Context) null)
		{
		}

		public ContextThemeWrapper (Context @base, int themeResId) : base (@base)
		{
			ThemeResId = themeResId;
		}

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int ThemeResId { get; private set; }

		/// <summary>
		/// Each read builds a new Theme; Android's wrapper keeps one and returns it.
		/// </summary>
		public override Android.Content.Res.Resources.Theme Theme => new Android.Content.Res.Resources.Theme (ThemeResId);

		public virtual void SetTheme (int resid)
		{
			ThemeResId = resid;
		}
	}
}
