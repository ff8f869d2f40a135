/*
 * Adapts a list of MenuItem entries into grid cells, each with an icon, a label and optional left
 * and right count badges. The constructor attaches a badge counter to at most one item, the first
 * one whose key matches. For each cell, GetView inflates a fresh view and uses the badged layout
 * when the item has a counter. The shared holder field is overwritten on every GetView call, and
 * the badge helpers read it, so they only act on the cell being built at that moment. Disabled
 * items are shown grey and reported as not enabled, so the grid does not treat them as clickable.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Evteza;
using Android.Text;

using Cyritro;
using Cyritro.Misc;
using Cyritro.Pwm;
using Cyritro.Theme;
using Cyritro.Service.NavAPI;
using Cyritro.Service.Messaging;
using Cyritro.Views;

namespace Cyritro.Presentation
{
    public class MainMenuAdapter : ArrayAdapter<MenuItem>
    {
        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in a view's Tag.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public TextView label;
            public ImageView image;
            public TextView msgCountViewLeft;
            public TextView msgCountViewRight;
        }

        const string TAG = "MainMenuAdapter";
        LayoutInflater inflater;
        int itemViewResourceId;
        int itemBadgedViewResourceId;
        int selectedKey;
        Activity activity;
        ViewHolder holder;
        int mThemeId = -1;

        public MainMenuAdapter(Activity activity,
            int itemViewResourceId,
            List<MenuItem> list,
            int themeId,
            IBadgesCount badgesCount = null,
            int itemBadgedViewResId = -1)
            : base(activity, itemViewResourceId, list)
        {
            // Without an explicit counter, the Messages item gets a message badge. Otherwise the item
            // whose key matches the counter's ButtonKey gets it. A counter already set on an item
            // is never replaced.
            if (badgesCount == null)
            {
                var menuItem = list.Find(m => m.Key == MenuKey.Messaging);
                if (menuItem != null && menuItem.BadgesCount == null)
                    menuItem.BadgesCount = new MessageBadgeCount();
            }
            else
            {
                var menuItem = list.Find(m => m.Key == badgesCount.ButtonKey);
                if (menuItem != null && menuItem.BadgesCount == null)
                    menuItem.BadgesCount = badgesCount;
            }
            
            this.activity = activity;
            this.itemViewResourceId = itemViewResourceId;

            // -1 means no badged layout was given, so the default list_item_w_count layout is
            // used.
            this.itemBadgedViewResourceId = itemBadgedViewResId == -1 ? Resource.Layout.list_item_w_count : itemBadgedViewResId;

            this.inflater = Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            this.selectedKey = 0;
            this.mThemeId = themeId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View itemView = convertView;
            MenuItem menuItem = GetItem(position);
            var itemCount = this.Count;
            var viewId = menuItem.BadgesCount == null ?
                            this.itemViewResourceId : this.itemBadgedViewResourceId;

            // A new view is inflated on every call and convertView is not reused, so each cell's
            // layout always matches whether its item has a badge.
            itemView = inflater.Inflate(viewId, parent, false);
            holder = new ViewHolder();

            holder.label = itemView.FindViewById<TextView>(Resource.Id.label);
            holder.image = ImageResizer.ResizeImage(itemView.FindViewById<ImageView>(Resource.Id.icon));
            holder.label.SetTextColor(ThemeUtils.This.ColorTable.TextColor);

            // First lookup of each badge view, by the TextResId of its counter; the null checks
            // further down repeat the lookup if this one found nothing.
            if (menuItem.BadgesCount != null)
            {
                if (menuItem.BadgesCount.RightBadgeCount != null)
                    holder.msgCountViewRight = itemView.FindViewById<TextView>(menuItem.BadgesCount.RightBadgeCount.TextResId);
                if (menuItem.BadgesCount.LeftBadgeCount != null)
                    holder.msgCountViewLeft = itemView.FindViewById<TextView>(menuItem.BadgesCount.LeftBadgeCount.TextResId);
            }

			// Dorleren 670 devices use a smaller 13sp label.
			if (DeviceInfoExtension.IsDorleren670(((this.activity.Application) as CyritroApplication).DeviceInfo))
			{
				holder.label.SetTextSize(Android.Util.ComplexUnitType.Sp, 13.0f);
			}

            itemView.Tag = holder;

            // A NameId of 0 means there is no string resource, so the literal Text is shown
            // instead.
            if (menuItem.NameId != 0)
                holder.label.SetText(menuItem.NameId);
            else
                holder.label.SetText(menuItem.Text, TextView.BufferType.Normal);

            holder.image.SetImageResource(menuItem.ImageId);
            // Disabled icons get a grey filter, and enabled ones clear any earlier filter.
            if (!menuItem.Enabled)
                holder.image.SetColorFilter(Color.Gray);
            else
                holder.image.ClearColorFilter();

            holder.label.Enabled = menuItem.Enabled;

            if (menuItem.BadgesCount != null)
            {
                if (menuItem.BadgesCount.RightBadgeCount != null)
                {
                    if (holder.msgCountViewRight == null)
                        holder.msgCountViewRight = itemView.FindViewById<TextView>(menuItem.BadgesCount.RightBadgeCount.TextResId);
                    this.ShowRightBadgeCount(menuItem.BadgesCount.RightBadgeCount.NewCount);
                }

                if (menuItem.BadgesCount.LeftBadgeCount != null)
                {
                    if (holder.msgCountViewLeft == null)
                        holder.msgCountViewLeft = itemView.FindViewById<TextView>(menuItem.BadgesCount.LeftBadgeCount.TextResId);
                    this.ShowLeftBadgeCount(menuItem.BadgesCount.LeftBadgeCount.NewCount);
                }
            }

            selectedKey = menuItem.Key;
            return itemView;
        }

        /// <summary>
        /// A positive count is shown as text, for example 3 gives "3"; a count of zero or below
        /// hides the badge with Gone, so it takes no space.
        /// </summary>
        private void ShowRightBadgeCount(int count)
        {
            if (holder.msgCountViewRight != null)
            {
                if (count > 0)
                {
                    holder.msgCountViewRight.Visibility = ViewStates.Visible;
                    holder.msgCountViewRight.Text = count.ToString();
                }
                else
                {
                    holder.msgCountViewRight.Visibility = ViewStates.Gone;
                }
            }
        }

        private void ShowLeftBadgeCount(int count) 
        {
            if (holder.msgCountViewLeft != null)
            {
                if (count > 0)
                {
                    holder.msgCountViewLeft.Visibility = ViewStates.Visible;
                    holder.msgCountViewLeft.Text = count.ToString();
                }
                else
                {
                    holder.msgCountViewLeft.Visibility = ViewStates.Gone;
                }
            }    
        }

        /// <summary>
        /// Returning false makes the grid ask IsEnabled for each position.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        /// <summary>
        /// Follows the item's Enabled flag, so disabled entries cannot be selected or clicked.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            bool itemEnable = false;
            MenuItem menuItem = GetItem(position);
            itemEnable = menuItem.Enabled;
            return itemEnable;
        }
    }
}
