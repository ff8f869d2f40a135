/*
 * Binds canned menu items to list rows, showing each item's long text and an icon that marks the
 * row as a submenu, a form entry or a plain item. Each row view is inflated once and then reused.
 * A holder stored in the view's tag keeps its child views, so they are looked up only when the row
 * is first inflated.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cyritro.Service.Messaging;
using Cyritro.Theme;
using Android.App;
using Java.Lang;

namespace Cyritro.Presentation.Messaging
{
    public class CannedAdapter : Android.Widget.ArrayAdapter<CannedMenuItem>
    {
        LayoutInflater inflater;
        readonly int textViewResourceId;
        public CannedAdapter(Context context, int textViewResourceId, List<CannedMenuItem> menu) :
            base(context, textViewResourceId, menu)
        {
            this.textViewResourceId = textViewResourceId;
            // The inflater comes from the application context. The context passed in goes only to
            // the base adapter.
            inflater = Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            CannedAdapter.ViewHolder holder;

            if (view == null)
            {
                // With a null parent, the row layout's own layout parameters are not resolved
                // against the list.
                view = inflater.Inflate(textViewResourceId, null);
                holder = new CannedAdapter.ViewHolder();
                holder.tvContent = view.FindViewById<TextView>(Resource.Id.tvContent);
                holder.tvContent.SetTextColor(ThemeUtils.This.ColorTable.ListTextColor);

                holder.tvTypeIcon = view.FindViewById<ImageView>(Resource.Id.tvTypeIcon);
                view.Tag = holder;
            }
            else
            {
                holder = (CannedAdapter.ViewHolder)view.Tag;
            }

            var data = GetItem(position);
            holder.tvContent.Text = data.LongText;

            // A positive SubMenuId wins over IsFormEntry, so SubMenuId 3 with IsFormEntry true
            // still shows the menu icon. Zero or negative falls through to the form test and then
            // to the chevron.
            int resourceId = Resource.Drawable.chevron_r;
            if (data.SubMenuId > 0)
                resourceId = Resource.Drawable.menu;
            else if (data.IsFormEntry)
                resourceId = Resource.Drawable.form_menu;
            Android.Graphics.Drawables.Drawable arrow = view.Context.Resources.GetDrawable(resourceId);
            holder.tvTypeIcon.SetImageDrawable(arrow);
            return view;
        }

        class ViewHolder : Java.Lang.Object
        {
            public TextView tvContent;
            public ImageView tvTypeIcon;
        }
    }
}
