// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A dialog is a window of its own above the activity's; it is created on its first Show. The
// back key cancels it when it is cancelable.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		readonly Window window;
		bool created;
		bool cancelable = true;
		IDialogInterfaceOnDismissListener dismissListener;
		Message dismissMessage;
		IDialogInterfaceOnCancelListener cancelListener;

		public Dialog (Context context) : this (context, 0)
		{
		}

		public Dialog (Context context, int themeResId)
		{
			// A theme of 0 keeps the given context in this stub, unlike Android, which then wraps
			// the context in the theme set by its dialog theme attribute.
			Context = themeResId == 0 ? context : new ContextThemeWrapper (context, themeResId);
			window = new Window (Context) { Callback = this };
		}

		protected Dialog (Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : this (context)
		{
			this.cancelable = cancelable;
			this.cancelListener = cancelListener;
		}

		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Context Context { get; }

		public Activity OwnerActivity { get; set; }

		public Window Window => window;

		public bool IsShowing { get; private set; }

		public LayoutInflater LayoutInflater => LayoutInflater.From (Context);

		public View CurrentFocus => window.CurrentFocus;

		public event EventHandler ShowEvent;
		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;

		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => dismissListener = listener;

		/// <summary>Replaces the dismiss listener by a message sent on dismiss; null sends none.</summary>
		public void SetDismissMessage (Message msg)
		{
			dismissListener = null;
			dismissMessage = msg;
		}

		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener) => cancelListener = listener;

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		public virtual void SetContentView (int layoutResID) => window.SetContentView (layoutResID);

		public virtual void AddContentView (View view, ViewGroup.LayoutParams @params) => window.AddContentView (view, @params);

		public bool RequestWindowFeature ([GeneratedEnum] WindowFeatures featureId) => window.RequestFeature (featureId);

		public virtual void SetContentView (View view) => window.SetContentView (view);

		public virtual void SetContentView (View view, ViewGroup.LayoutParams @params) => window.SetContentView (view, @params);

		public View FindViewById (int id) => window.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => window.FindViewById (id) as T;

		public virtual void SetTitle (string title) => window.Title = title;

		public virtual void SetTitle (int titleId) => window.Title = Context.GetString (titleId);

		public virtual void SetCancelable (bool flag) => cancelable = flag;

		/// <summary>
		/// The flag is ignored in this stub, unlike Android, where true makes a touch outside the
		/// dialog's window cancel the dialog.
		/// </summary>
		public void SetCanceledOnTouchOutside (bool cancel)
		{
		}

		internal void EnsureCreated ()
		{
			if (created)
				return;
			created = true;
			OnCreate (null);
		}

		public virtual void Show ()
		{
			if (IsShowing) {
				window.Show ();
				return;
			}
			EnsureCreated ();
			OnStart ();
			window.Show ();
			IsShowing = true;
			ShowEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Hide ()
		{
			window.Hide ();
		}

		public virtual void Dismiss ()
		{
			if (!Looper.MainLooper.IsCurrentThread && Looper.MainLooper.OwnerThread != null) {
				new Handler (Looper.MainLooper).Post (Dismiss);
				return;
			}
			if (!IsShowing)
				return;
			window.Hide ();
			IsShowing = false;
			OnStop ();
			dismissListener?.OnDismiss (this);
			dismissMessage?.SendToTarget ();
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			cancelListener?.OnCancel (this);
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}

		public virtual void OnBackPressed ()
		{
			if (cancelable)
				Cancel ();
		}
	}
}
