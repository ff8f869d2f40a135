/*
 * Feeds a ListView with one row per permission, taken from a dictionary with integer keys. A
 * position maps to the dictionary's enumeration order, and the key serves as the item id. GetView
 * reuses rows through a ViewHolder kept in the view's Tag and fills name and rationale in theme
 * colours. The grant button is enabled only while the permission is not granted. It is tagged with
 * the permission code so the shared click handler knows which permission was pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evteza.Diagnostics;

using Android.Widget;
using Android.Views;
using Android.Content;
using Android.App;
using Cyritro.Theme;

namespace Cyritro.Permissions
{
    public class PermissionsAdapter : BaseAdapter<IPermission>
    {
        private readonly LayoutInflater inflater;
        private readonly int layoutResourceId;
        /// <summary>
        /// Holds the caller's dictionary reference, so changes to it show after
        /// NotifyDataSetChanged.
        /// </summary>
        private readonly Dictionary<int, IPermission> listContainer;
        private readonly Context context;
        private readonly EventHandler grantAction;

        public PermissionsAdapter(Context context, int layoutResourceId, Dictionary<int, IPermission> listContainer, EventHandler grantAction)
        {
            this.context = context;
            this.listContainer = listContainer;
            this.layoutResourceId = layoutResourceId;
            this.grantAction = grantAction;
            inflater = Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
        }

        public override IPermission this[int position]
        {
            // ElementAt walks the collection up to the position. Keys and Values enumerate in the
            // same order, which keeps this in line with GetItemId.
            get { return listContainer.Values.ElementAt(position); }
        }

        public override long GetItemId(int position)
        {
            return listContainer.Keys.ElementAt(position);
        }

        public override int Count
        {
            get { return listContainer.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            ViewHolder holder = null;

            if (view == null)
            {
                view = inflater.Inflate(layoutResourceId, parent, false);
            }
            else
            {
                // A recycled row carries its holder in Tag; if that tag is null, a new holder is
                // built below.
                holder = (ViewHolder)view.Tag;
            }

            if (holder == null)
            {
                holder = new ViewHolder(view);
                view.Tag = holder;
            }

            IPermission permission = null;
            // An out-of-range position makes ElementAt throw. The exception is swallowed and the
            // row is returned without data.
            try
            {
                permission = this[position];
            }
            catch (Exception)
            {
            }

            if (permission == null)
            {
                return view;
            }

            holder.PermissionName.SetText(permission.Name, TextView.BufferType.Normal);
            holder.PermissionName.SetTextColor(ThemeUtils.This.ColorTable.HeaderTextColor);
            holder.PermissionRationale.SetText(permission.Rationale, TextView.BufferType.Normal);
            holder.PermissionRationale.SetTextColor(ThemeUtils.This.ColorTable.NormalTextColor);

            // The check runs without requesting and with no callbacks, so drawing a row never
            // prompts the user.
            bool hasPermission = permission.HasPermission(false, null, null);
            holder.GrantPermission.Enabled = !hasPermission;
            holder.GrantPermission.SetText(hasPermission ? Resource.String.permissions_grant_permission_granted : Resource.String.permissions_grant_permission_grant);
            holder.GrantPermission.Tag = permission.Code;
            // Removing the handler before adding it keeps a recycled button from firing the
            // handler twice.
            holder.GrantPermission.Click -= grantAction;
            holder.GrantPermission.Click += grantAction;

            return view;
        }

        private class ViewHolder : Java.Lang.Object
        {
            private View view;

            public TextView PermissionName { get; }
            public TextView PermissionRationale { get; }
            public Button GrantPermission { get; }

            public ViewHolder(View view)
            {
                this.view = view;

                PermissionName = view.FindViewById<TextView>(Resource.Id.permissionName);
                PermissionRationale = view.FindViewById<TextView>(Resource.Id.permission_rationale);
                GrantPermission = view.FindViewById<Button>(Resource.Id.GrantPermission);
            }
        }
    }
}
