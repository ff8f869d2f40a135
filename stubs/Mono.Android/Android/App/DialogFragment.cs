// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A fragment shown as a dialog: the dialog is made when the fragment's activity is created, shown
// while it is started, and dismissing it removes the fragment.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
	{
		bool dismissed;

		public DialogFragment ()
		{
		}

		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Dialog Dialog { get; private set; }

		public bool Cancelable { get; set; } = true;

		public bool ShowsDialog { get; set; } = true;

		public int Theme { get; private set; }

		/// <summary>
		/// The style argument is ignored in this stub, unlike Android, where it decides whether the
		/// dialog gets a title, a frame or input, and picks a theme when the given one is 0.
		/// </summary>
		public void SetStyle (DialogFragmentStyle style, int theme)
		{
			Theme = theme;
		}

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Activity, Theme);

		public virtual void Show (FragmentManager manager, string tag)
		{
			dismissed = false;
			manager.BeginTransaction ().Add (this, tag).Commit ();
		}

		public virtual int Show (FragmentTransaction transaction, string tag)
		{
			dismissed = false;
			return transaction.Add (this, tag).Commit ();
		}

		public virtual void Dismiss ()
		{
			if (dismissed)
				return;
			dismissed = true;
			Dialog?.Dismiss ();
			if (FragmentManager != null && IsAdded)
				FragmentManager.BeginTransaction ().Remove (this).Commit ();
		}

		public virtual void DismissAllowingStateLoss () => Dismiss ();

		public virtual void OnCancel (IDialogInterface dialog)
		{
		}

		public virtual void OnDismiss (IDialogInterface dialog)
		{
			Dismiss ();
		}

		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated (savedInstanceState);
			if (!ShowsDialog)
				return;
			Dialog = OnCreateDialog (savedInstanceState);
			if (View != null)
				Dialog.SetContentView (View);
			Dialog.SetCancelable (Cancelable);
			Dialog.SetOnCancelListener (this);
			Dialog.SetOnDismissListener (this);
		}

		public override void OnStart ()
		{
			base.OnStart ();
			if (Dialog != null && !dismissed)
				Dialog.Show ();
		}

		public override void OnStop ()
		{
			base.OnStop ();
			Dialog?.Hide ();
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			if (Dialog != null) {
				dismissed = true;
				Dialog.Dismiss ();
				Dialog = null;
			}
		}
	}
}
