// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An alert dialog's view: title (android:id/title), message (android:id/message), the app's own
// view, a list of items (android:id/list) and the buttons positive (android:id/button1), negative
// (button2) and neutral (button3). A button runs its handler and dismisses the dialog.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public class AlertDialog : Dialog
	{
		sealed class ButtonSpec
		{
			public string Text;
			public EventHandler<DialogClickEventArgs> Handler;
		}

		readonly Dictionary<DialogButtonType, ButtonSpec> buttons = new Dictionary<DialogButtonType, ButtonSpec> ();
		readonly Dictionary<DialogButtonType, Button> buttonViews = new Dictionary<DialogButtonType, Button> ();
		string message;
		View view;
		string [] items;
		int checkedItem = -1;
		EventHandler<DialogClickEventArgs> itemsHandler;
		TextView messageView;

		protected AlertDialog (Context context) : base (context)
		{
		}

		protected AlertDialog (Context context, int themeResId) : base (context, themeResId)
		{
		}

		protected AlertDialog (Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : base (context, cancelable, cancelListener)
		{
		}

		protected AlertDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public ListView ListView { get; private set; }

		public void SetMessage (string message)
		{
			this.message = message;
			if (messageView != null)
				messageView.Text = message;
		}

		public void SetView (View view) => this.view = view;

		/// <summary>
		/// Ignored in this stub; Android shows the icon beside the title.
		/// </summary>
		public void SetIcon (int resId)
		{
		}

		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
		{
			buttons [(DialogButtonType) whichButton] = new ButtonSpec { Text = text, Handler = handler };
		}

		public Button GetButton (int whichButton) => buttonViews.TryGetValue ((DialogButtonType) whichButton, out var b) ? b : null;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			var content = new LinearLayout (Context) { Orientation = Orientation.Vertical };
			if (!string.IsNullOrEmpty (Window.Title))
				content.AddView (new TextView (Context) { Id = Android.Resource.Id.Title, Text = Window.Title });
			if (message != null) {
				messageView = new TextView (Context) { Id = Android.Resource.Id.Message, Text = message };
				content.AddView (messageView);
			}
			if (view != null) {
				if (view.Parent is ViewGroup p)
					p.RemoveView (view);
				content.AddView (view);
			}
			if (items != null) {
				var layout = checkedItem >= 0 ? Android.Resource.Layout.SimpleListItemSingleChoice : Android.Resource.Layout.SimpleListItem1;
				// The list's checked position is never set from checkedItem, so no row starts out
				// checked. Android checks that row for single-choice items.
				ListView = new ListView (Context) { Id = Android.Resource.Id.List, Adapter = new ArrayAdapter<string> (Context, layout, items) };
				ListView.ItemClick += (s, e) => {
					itemsHandler?.Invoke (this, new DialogClickEventArgs (e.Position));
					if (checkedItem < 0)
						Dismiss ();
					else
						checkedItem = e.Position;
				};
				content.AddView (ListView);
			}
			var bar = new LinearLayout (Context) { Orientation = Orientation.Horizontal };
			foreach (var which in new [] { DialogButtonType.Neutral, DialogButtonType.Negative, DialogButtonType.Positive }) {
				if (!buttons.TryGetValue (which, out var spec))
					continue;
				var button = new Button (Context) { Id = which == DialogButtonType.Positive ? Android.Resource.Id.Button1 : which == DialogButtonType.Negative ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3, Text = spec.Text };
				button.Click += (s, e) => {
					spec.Handler?.Invoke (this, new DialogClickEventArgs ((int) which));
					Dismiss ();
				};
				buttonViews [which] = button;
				bar.AddView (button);
			}
			if (bar.ChildCount > 0)
				content.AddView (bar);
			SetContentView (content);
		}

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly int theme;
			string title, message;
			View view;
			bool cancelable = true;
			string [] items;
			int checkedItem = -1;
			EventHandler<DialogClickEventArgs> itemsHandler;
			IDialogInterfaceOnDismissListener dismissListener;
			IDialogInterfaceOnCancelListener cancelListener;
			readonly Dictionary<DialogButtonType, ButtonSpec> buttons = new Dictionary<DialogButtonType, ButtonSpec> ();

			public Builder (Context context) : this (context, 0)
			{
			}

			public Builder (Context context, int themeResId)
			{
				this.context = context;
				theme = themeResId;
			}

			public Context Context => context;

			string Text (int resId) => context.GetString (resId);

			public Builder SetTitle (string title)
			{
				this.title = title;
				return this;
			}

			public Builder SetTitle (int titleId) => SetTitle (Text (titleId));

			public Builder SetMessage (string message)
			{
				this.message = message;
				return this;
			}

			public Builder SetMessage (int messageId) => SetMessage (Text (messageId));

			/// <summary>
			/// The icon is dropped here, unlike Android, which shows it in the dialog's title.
			/// </summary>
			public Builder SetIcon (int iconId) => this;

			public Builder SetView (View view)
			{
				this.view = view;
				return this;
			}

			/// <summary>
			/// The layout is inflated at once here; Android inflates it when the dialog is created.
			/// </summary>
			public Builder SetView (int layoutResId) => SetView (LayoutInflater.From (context).Inflate (layoutResId, null));

			public Builder SetCancelable (bool cancelable)
			{
				this.cancelable = cancelable;
				return this;
			}

			Builder Button (DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				buttons [which] = new ButtonSpec { Text = text, Handler = handler };
				return this;
			}

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Positive, text, handler);
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Positive, Text (textId), handler);
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Negative, text, handler);
			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Negative, Text (textId), handler);
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Neutral, text, handler);
			public Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Neutral, Text (textId), handler);

			public Builder SetItems (string [] items, EventHandler<DialogClickEventArgs> handler)
			{
				this.items = items;
				itemsHandler = handler;
				checkedItem = -1;
				return this;
			}

			public Builder SetItems (int itemsId, EventHandler<DialogClickEventArgs> handler) => SetItems (context.Resources.GetStringArray (itemsId), handler);

			public Builder SetSingleChoiceItems (string [] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
			{
				this.items = items;
				itemsHandler = handler;
				// Android treats -1 as no item checked. Here it becomes 0, so the dialog keeps
				// single-choice behaviour and a tap records the item instead of dismissing.
				this.checkedItem = Math.Max (0, checkedItem);
				return this;
			}

			public Builder SetOnDismissListener (IDialogInterfaceOnDismissListener listener)
			{
				dismissListener = listener;
				return this;
			}

			public Builder SetOnCancelListener (IDialogInterfaceOnCancelListener listener)
			{
				cancelListener = listener;
				return this;
			}

			public AlertDialog Create ()
			{
				var dialog = new AlertDialog (context, theme);
				if (title != null)
					dialog.SetTitle (title);
				dialog.message = message;
				dialog.view = view;
				dialog.items = items;
				dialog.checkedItem = checkedItem;
				dialog.itemsHandler = itemsHandler;
				foreach (var kv in buttons)
					dialog.buttons [kv.Key] = kv.Value;
				dialog.SetCancelable (cancelable);
				if (dismissListener != null)
					dialog.SetOnDismissListener (dismissListener);
				if (cancelListener != null)
					dialog.SetOnCancelListener (cancelListener);
				return dialog;
			}

			public AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}
}
