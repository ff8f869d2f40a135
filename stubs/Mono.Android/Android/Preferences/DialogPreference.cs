// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A preference that opens a dialog when clicked: its title, its message or the view
// OnCreateDialogView makes, and OK / Cancel. OnDialogClosed learns whether OK closed it.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Preferences
{
	public abstract class DialogPreference : Preference
	{
		AlertDialog dialog;
		bool positive;

		protected DialogPreference (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		protected DialogPreference (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			if (attrs is XmlAttributeSet a) {
				DialogTitle = a.GetString ("dialogTitle");
				DialogMessage = a.GetString ("dialogMessage");
				PositiveButtonText = a.GetString ("positiveButtonText");
				NegativeButtonText = a.GetString ("negativeButtonText");
			}
		}

		protected DialogPreference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal string DialogTitle { get; set; }

		internal string DialogMessage { get; set; }

		internal string PositiveButtonText { get; set; }

		internal string NegativeButtonText { get; set; }

		protected override void OnClick ()
		{
			if (dialog != null && dialog.IsShowing)
				return;
			ShowDialog ();
		}

		void ShowDialog ()
		{
			positive = false;
			var builder = new AlertDialog.Builder (Context).SetTitle (DialogTitle ?? Title);
			if (HasPositiveButton)
				builder.SetPositiveButton (PositiveButtonText ?? "OK", (s, e) => positive = true);
			builder.SetNegativeButton (NegativeButtonText ?? "Cancel", (s, e) => positive = false);
			var content = OnCreateDialogView ();
			if (content != null)
				builder.SetView (content);
			else if (DialogMessage != null)
				builder.SetMessage (DialogMessage);
			OnPrepareDialogBuilder (builder);
			dialog = builder.Create ();
			dialog.DismissEvent += (s, e) => {
				dialog = null;
				OnDialogClosed (positive);
			};
			dialog.Show ();
		}

		internal virtual bool HasPositiveButton => true;

		/// <summary>Closes the dialog as OK does.</summary>
		internal void CloseAsPositive ()
		{
			positive = true;
			dialog?.Dismiss ();
		}

		protected virtual void OnPrepareDialogBuilder (AlertDialog.Builder builder)
		{
		}

		/// <summary>The dialog's own view; none by default, and the dialog shows its message.</summary>
		protected virtual View OnCreateDialogView () => null;

		protected virtual void OnDialogClosed (bool positiveResult)
		{
		}
	}
}
