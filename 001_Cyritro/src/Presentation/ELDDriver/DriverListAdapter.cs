/*
 * Binds driver records to rows of an Android list, one row per ELDDriverUser, showing the real
 * name, a status string and an initials icon made from the driver ID. GetView inflates a row only
 * when the list hands it no view to recycle. It stores the found child views in a ViewHolder on
 * the row's Tag, and on reuse reads them back, so each bind only resets text and icon. Every row
 * reports itself as enabled.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Lang;
using Cyritro.Service.ELD;
using Cyritro.Misc;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.ELDDriver
{
    public class DriverListAdapter : ArrayAdapter<ELDDriverUser>
    {
        private const string TAG = "DriverListAdapter";
        private LayoutInflater inflater;
        private int itemViewResourceId;
        private Android.App.Activity activity;
        /// <summary>
        /// Holds whichever row holder the latest GetView call used; it is reassigned on every call,
        /// so it carries nothing from one row to the next.
        /// </summary>
        private ViewHolder holder;
        private int mThemeId = -1;

        public DriverListAdapter(Android.App.Activity activity, int itemViewResourceId, List<ELDDriverUser> list, int themeId)
            : base(activity, itemViewResourceId, list)
        {
            this.activity = activity;
            this.itemViewResourceId = itemViewResourceId;
            this.inflater = Android.App.Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
            this.mThemeId = themeId;
        }

        private class ViewHolder : Java.Lang.Object
        {
            public TextView label;
            public TextView label2;
            public ImageView image;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            ELDDriverUser driver = base.GetItem(position);
            int count = this.Count;

            if (view == null)
            {
                view = inflater.Inflate(itemViewResourceId, parent, false);

                holder = new ViewHolder();

                holder.label = view.FindViewById<TextView>(Resource.Id.name);
                holder.label2 = view.FindViewById<TextView>(Resource.Id.status);
                // The row's icon ImageView is passed through ImageResizer.ResizeImage, and the
                // view it returns is the one the holder keeps.
                holder.image = Cyritro.Misc.ImageResizer.ResizeImage(view.FindViewById<ImageView>(Resource.Id.listrowicon));

                holder.label.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);

                holder.label2.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);

                // Smaller 12sp text applies only when IsDorleren670 reports true; this styling
                // runs once per created row, not on each rebind.
                if ((activity.Application as CyritroApplication).DeviceInfo.IsDorleren670())
                {
                    holder.label.SetTextSize(ComplexUnitType.Sp, 12);
                    holder.label2.SetTextSize(ComplexUnitType.Sp, 12);
                }

                view.Tag = holder;
            }
            else
            {
                holder = view.Tag as ViewHolder;
            }

            // These three setters run on every bind, new or recycled, so a recycled row never
            // keeps the previous driver's text or icon.
            holder.label.SetText(driver.Realname, TextView.BufferType.Normal);
            holder.label2.SetText(ELDHelper.GetStatusString(driver.Status, driver), TextView.BufferType.Normal);
            holder.image.SetImageDrawable(new ELDDriverInitialsIcon(driver.DriverID));

            return view;
        }

        /// <summary>
        /// Returning false makes the list ask each row's enabled state through IsEnabled.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        /// <summary>
        /// Looks up the driver at the position, but the result is true for every position
        /// regardless of that driver.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            bool retval = false;

            ELDDriverUser driver = base.GetItem(position);

            retval = true;

            return retval;
        }
    }
}
