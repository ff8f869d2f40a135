/*
 * Array adapter that renders message items as rows showing time, content, short text, a deletion
 * checkbox and a type icon. It reads from its own List instead of the base adapter storage,
 * overrides Count, and adds an indexer and GetItem over that list. Rows are recycled through a
 * holder kept in the view tag. The checkbox handler finds the row's current position through the
 * holder and forwards selection changes to the owning list view's deletion state. Icon drawables
 * are cached in a static dictionary keyed by resource id and shared by all adapters.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Runtime;
using Android.Views;
using Cyritro.Service.Messaging;
using Cyritro.Theme;
using Android.Graphics;

namespace Cyritro.Presentation.Messaging
{
	public class MessageListAdapter : ArrayAdapter<MessageItem>
	{
        private readonly LayoutInflater inflater;
		private readonly int textViewResourceId;

		public IList<MessageItem> List { get; private set; }
        /// <summary>
        /// The base constructor receives no items, so all data lives in List. List holds the
        /// caller's list reference, so Add and Remove change that list.
        /// </summary>
        public MessageListAdapter(Context context, int textViewResourceId, IList<MessageItem> list)
            : base(context, textViewResourceId)
        {
            this.List = list;
            this.textViewResourceId = textViewResourceId;
			inflater = Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
		}

        /// <summary>
        /// Constructor for the Java bridge when a wrapper is recreated from a native handle; it
        /// leaves List, the layout id and the inflater unset.
        /// </summary>
        public MessageListAdapter(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public MessageItem this[int position]
        {
            get { return List[position]; }
        }

        public MessageItem GetItem(int position)
        {
            return List[position];
        }

        /// <summary>
        /// Hides the base Add: new items go to the front of List instead of into the base adapter,
        /// and no change notification is sent here.
        /// </summary>
        public new void Add(MessageItem item) 
        {
            List.Insert(0, item);
        }

        public new void Remove(MessageItem item)
        {
            List.Remove(item);
        }

		/// <summary>
		/// A row's id is simply its position.
		/// </summary>
		public override long GetItemId(int position)
		{ 
			return position;
		}

        public override int Count
        {
            // A null list counts as empty, so no rows are shown.
            get { return (List == null) ? 0 : List.Count; }
        }

        /// <summary>
        /// Checkboxes show only while the owning list view's deletion object is in deleting mode;
        /// without an owner they stay hidden.
        /// </summary>
        public bool ShowCheckbox { get { return (MessageListView != null) ? MessageListView.MessageDeletion.DeletingMode : false; } }
        public MessageListView MessageListView { get; set; }

        public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;
			View v = convertView;

            if (v == null)
            {
                v = inflater.Inflate(textViewResourceId, null);
				holder = new ViewHolder();
				holder.tvTime = v.FindViewById<TextView>(Resource.Id.tvTime);
				holder.tvTime.SetTextColor(ThemeUtils.This.ColorTable.TimeTextColor);
				holder.tvContent = v.FindViewById<TextView>(Resource.Id.tv_content);
				holder.tvShortMsg = v.FindViewById<TextView>(Resource.Id.tv_shortmsg);
				holder.tvMsgTypeIcon = v.FindViewById<ImageView>(Resource.Id.tv_msgTypeImage);
				holder.checkbox = v.FindViewById<CheckBox>(Resource.Id.cb_deleteMsgOption);
				// The handler is attached once per inflated row, so it reads the holder from the
				// checkbox tag and uses the position stored at the latest bind. It updates the
				// item and notifies the deletion state only on a real change. That skips the event
				// raised when binding sets Checked to the item's own value.
				holder.checkbox.CheckedChange += (sender, e) => 
				{
					var h = (holder.checkbox.Tag as ViewHolder);
					var msgItem = GetItem(h.position);
					if (msgItem.Checked != e.IsChecked)
					{
						msgItem.Checked = e.IsChecked;
						if (MessageListView != null)
							MessageListView.MessageDeletion.ItemSelectedChanged(msgItem);
					}
				};
                v.Tag = holder;
            }
			else
			{
				holder = (ViewHolder)v.Tag;
			}

			// Tag and position are refreshed on every bind, before Checked is assigned below, so a
			// handler fired by that assignment sees the current row.
			holder.checkbox.Tag = holder;
			holder.position = position;
			
			var item = GetItem(position);
			holder.tvTime.Text = item.LocalTimeString;
			holder.tvContent.Text = item.Content;
			holder.tvShortMsg.Text = item.ShortText;
			holder.checkbox.Checked = item.Checked;
			// Invisible, unlike Gone, keeps the checkbox's space in the row layout.
			holder.checkbox.Visibility = (ShowCheckbox) ? ViewStates.Visible : ViewStates.Invisible;

			// New items get the unread color and bold text, and all others get the read color and
			// normal weight; this replaces the time color set at inflation.
			Color color = item.IsNew ? ThemeUtils.This.ColorTable.UnReadMessageColor : ThemeUtils.This.ColorTable.ReadMessageColor;
			TypefaceStyle tfs = item.IsNew ? TypefaceStyle.Bold : TypefaceStyle.Normal;
			holder.tvTime.SetTextColor(color);
			holder.tvTime.SetTypeface(Typeface.Default, tfs);
			holder.tvContent.SetTextColor(color);
			holder.tvContent.SetTypeface(Typeface.Default, tfs);

			int resId = GetImageResId(item);
			var img = GetImage(resId, v);
			holder.tvMsgTypeIcon.SetImageDrawable(img);

			return v;
		}

		/// <summary>
		/// Loads a drawable once per resource id through the row's context, then serves it from the
		/// static cache.
		/// </summary>
		static Drawable GetImage(int resId, View v)
		{
			if (images.ContainsKey(resId)) return images[resId];

			var drawable = v.Context.Resources.GetDrawable(resId);
			images.Add(resId, drawable);
			return drawable;
		}

        static Dictionary<int, Drawable> images = new Dictionary<int, Drawable>();

		private class ViewHolder : Java.Lang.Object
		{
			public TextView tvTime;
			public TextView tvContent;
			public TextView tvShortMsg;
			public ImageView tvMsgTypeIcon;
            public CheckBox checkbox;
			public int position;
		}

        /// <summary>
        /// Picks the icon from the item kind and State. Goto messages are checked first, then
        /// forms, then plain messages. A New item uses the priority variant when IsPriorityRead is
        /// true. A Reply item shows the send icon for plain messages and the unread icon for goto
        /// messages and forms. A state outside New, Read and Reply keeps the send icon set first.
        /// </summary>
        int GetImageResId(MessageItem item) 
        {
			int resId = Resource.Drawable.img_sendmessage;
			bool isPriority = item.IsPriorityRead;
			if (item.IsGotoTextMessage)
			{
				switch (item.State)
				{
					case MessageItem.IconOption.New:
						resId = (isPriority) ?
							Resource.Drawable.img_newgotomessage_priority : Resource.Drawable.img_newgotomessage;
						break;
					case MessageItem.IconOption.Read:
						resId = Resource.Drawable.img_readgotomessage;
						break;
					case MessageItem.IconOption.Reply:
						resId = Resource.Drawable.img_unreadgotomessage;
						break;
				}
			}
			else if (item.IsForm)
			{
				switch (item.State)
				{
					case MessageItem.IconOption.New:
						resId = (isPriority) ?
							Resource.Drawable.img_newform_priority : Resource.Drawable.img_newform;
						break;
					case MessageItem.IconOption.Read:
						resId = Resource.Drawable.img_readform;
						break;
					case MessageItem.IconOption.Reply:
						resId = Resource.Drawable.img_unreadform;
						break;
				}
			}
			else
			{
				switch (item.State)
				{
					case MessageItem.IconOption.New:
						resId = (isPriority) ?
							Resource.Drawable.img_newmessage_priority : Resource.Drawable.img_newmessage;
						break;
					case MessageItem.IconOption.Reply:
						resId = Resource.Drawable.img_sendmessage;
						break;
					case MessageItem.IconOption.Read:
						resId = Resource.Drawable.img_readmessage;
						break;
				}
			}

			return resId;
		}
	}
}
