// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content.Res;
using Java.Lang;

namespace Android.Views
{
	public sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
	{
		string title;

		internal MenuItemImpl (int groupId, int itemId, int order, string title)
		{
			GroupId = groupId;
			ItemId = itemId;
			Order = order;
			this.title = title;
		}

		internal MenuBuilder Sub;

		public int ItemId { get; }
		public int GroupId { get; }
		public int Order { get; }

		public string Title => title;

		public ICharSequence TitleFormatted => title == null ? null : new Java.Lang.String (title);

		public IMenuItem SetTitle (ICharSequence title)
		{
			this.title = title?.ToString ();
			return this;
		}

		public IMenuItem SetTitle (int title) => SetTitle (new Java.Lang.String (Resources.System.GetString (title)));

		public bool IsVisible { get; private set; } = true;

		public IMenuItem SetVisible (bool visible)
		{
			IsVisible = visible;
			return this;
		}

		public bool IsEnabled { get; private set; } = true;

		public IMenuItem SetEnabled (bool enabled)
		{
			IsEnabled = enabled;
			return this;
		}

		public bool IsCheckable { get; private set; }

		public IMenuItem SetCheckable (bool checkable)
		{
			IsCheckable = checkable;
			return this;
		}

		public bool IsChecked { get; private set; }

		/// <summary>
		/// Only this item changes. There is no exclusive group that unchecks its neighbours, as
		/// Android has.
		/// </summary>
		public IMenuItem SetChecked (bool @checked)
		{
			IsChecked = @checked;
			return this;
		}

		public int IconResId { get; private set; }

		public IMenuItem SetIcon (int iconRes)
		{
			IconResId = iconRes;
			Icon = null;
			return this;
		}

		Android.Graphics.Drawables.Drawable icon;

		public Android.Graphics.Drawables.Drawable Icon {
			get => icon ?? (IconResId == 0 ? null : icon = Resources.System.GetDrawable (IconResId));
			private set => icon = value;
		}

		public IMenuItem SetIcon (Android.Graphics.Drawables.Drawable icon)
		{
			Icon = icon;
			IconResId = 0;
			return this;
		}

		public ICharSequence TitleCondensedFormatted => TitleFormatted;

		/// <summary>The layout or view shown in place of the item (the stand-in's own record).</summary>
		public int ActionLayoutResId { get; private set; }
		public View ActionView { get; private set; }

		/// <summary>
		/// Only records the layout id, so ActionView stays null. Android inflates the layout at
		/// once and installs the result as the action view.
		/// </summary>
		public IMenuItem SetActionView (int resId)
		{
			ActionLayoutResId = resId;
			ActionView = null;
			return this;
		}

		public IMenuItem SetActionView (View view)
		{
			ActionView = view;
			ActionLayoutResId = 0;
			return this;
		}

		public bool HasSubMenu => Sub != null;

		public ISubMenu SubMenu => Sub;
	}
}
