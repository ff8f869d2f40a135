/*
 * Binds DriverStatus items to status list rows, reusing recycled rows through a ViewHolder stored
 * in the row's Tag. Each row shows the descriptor text, an active or inactive flag image, and a
 * checked or unchecked icon taken from IsSelected. The text color depends on the adapter's kind:
 * in Logon mode login statuses are highlighted, in Logout mode logout statuses are, and every
 * other row uses the theme's list text color.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

using System.Collections.Generic;

using Evteza;

using Cyritro.Theme;
using Cyritro.Service.Driver;

namespace Cyritro.Presentation.Driver {
  public class StatusAdapter : ArrayAdapter<DriverStatus> {
    private const string TAG = "StatusAdapter";
    private LayoutInflater inflate;
    private IDriverService driverService;
    private readonly StatusViewState kind;

    public StatusAdapter(StatusViewState kind, Context context, List<DriverStatus> items)
      : base(context, 0, items) {
      inflate = Android.App.Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
      this.kind = kind;
      driverService = Evteza.ServiceContainer.GetService<IDriverService>();
    }

    /// <summary>
    /// Gates the debug log in Highlight; with false it never logs.
    /// </summary>
    private readonly bool D = false;

    public override View GetView(int position, View convertView, ViewGroup parent) {
      View v = convertView;
      DriverStatus s = GetItem(position);
      ViewHolder holder;
      // A new row and holder are made only when there is no recycled view; otherwise the holder
      // comes back from Tag.
      if (v == null) {
        v = inflate.Inflate(Resource.Layout.StatusListItem, parent, false);
        holder = new ViewHolder(v);
        v.Tag = holder;
      }
      else {
        holder = (ViewHolder)v.Tag;
      }
      holder.caption.Text = s.descriptor;
      // Highlight sets a color on every call, so a recycled row does not keep the highlight of its
      // previous item.
      Highlight(s, holder.caption);

      // The flag image is updated although ViewHolder hides it.
      if (s.active) holder.statusFlag.SetImageResource(Cyritro.Resource.Drawable.statusflag_active);
      else holder.statusFlag.SetImageResource(Cyritro.Resource.Drawable.statusflag_inactive);

      if (s.IsSelected) holder.checkedIcon.SetImageResource(Cyritro.Resource.Drawable.checkbox_ch);
      else holder.checkedIcon.SetImageResource(Cyritro.Resource.Drawable.checkbox_unch);

      return v;
    }

    private void Highlight(DriverStatus s, TextView tv) {
      switch (kind) {
      case StatusViewState.Logon:
        if (s.IsLoginStatus) {
          tv.SetTextColor(Context.Resources.GetColor(Resource.Color.highlightedstatuscolor));
          if(D) Evteza.Diagnostics.Logger.Debug(TAG, s.descriptor + " id: "+ s.id);
          return;
        }
        break;
      case StatusViewState.Logout:
        if (s.IsLogoutStatus) {
          tv.SetTextColor(Context.Resources.GetColor(Resource.Color.highlightedstatuscolor));
          return;
        } 
        break;
      }
      // Reached for other kinds and for statuses not matching the kind.
      tv.SetTextColor(ThemeUtils.This.ColorTable.ListTextColor);
    }

    private class ViewHolder : Java.Lang.Object {
      public ImageView statusFlag;
      public TextView caption;
      public ImageView checkedIcon;

      public ViewHolder(View root) {
        caption = root.FindViewById<TextView>(Resource.Id.status_item_caption);
        checkedIcon = root.FindViewById<ImageView>(Resource.Id.status_item_checked);
        statusFlag = root.FindViewById<ImageView>(Resource.Id.status_item_flag);
        // The flag stays hidden in every row.
        statusFlag.Visibility = ViewStates.Gone;
      }
    }
  }
}
