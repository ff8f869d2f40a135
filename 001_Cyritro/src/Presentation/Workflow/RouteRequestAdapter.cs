/*
 * Row model and adapter for the route request list, where each row shows a route string and a
 * button caption. GetView inflates RouteRequestRowLayout only when no recycled view is given. It
 * caches the row's label and button in a ViewHolder stored in the view's Tag. On reuse it reads
 * that holder back, so recycled rows skip FindViewById. Count and the indexer read the current
 * EntryList, which the caller can replace.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using Cyritro;
using Android.Content.Res;

namespace Cyritro.Presentation.Workflow
{
  public class RouteListRow
  {
    public string route { get; set; }
    public string buttonText { get; set; }
  }


  public class RouteRequestAdapter : BaseAdapter<RouteListRow>
  {
    #region Member Variables
    private const string TAG = "RouteRequestAdapter";

    private LayoutInflater inflater = Android.App.Application.Context.GetSystemService(Android.Content.Context.LayoutInflaterService) as LayoutInflater;

    private Activity activity;
    /// <summary>
    /// Overwritten on each GetView call, so it only refers to the row bound most recently.
    /// </summary>
    private ViewHolder holder;

    private List<RouteListRow> entryList;

    /// <summary>
    /// Static backing field: the IsTextChanged property reads and writes one value shared by every
    /// adapter instance.
    /// </summary>
    public static bool isTextChanged;
    public bool IsTextChanged
    {
        get { return isTextChanged; }
        set { isTextChanged = value; }
    }

    public List<RouteListRow> EntryList
    {
        get { return entryList; }
        set { entryList = value; }
    }

    #endregion

    #region Public Methods


    public RouteRequestAdapter(Activity activity, List<RouteListRow> list)
    {
      this.activity = activity;
      this.entryList = list;
    }
    #endregion
    #region Protected Methods
    public override int Count
    {
        get { return this.entryList.Count; }
    }
    /// <summary>
    /// Returns null; typed access to rows goes through the indexer instead.
    /// </summary>
    public override Java.Lang.Object GetItem(int position)
    {
        return null;
    }
    public override long GetItemId(int position)
    {
        return position;
    }
    public override RouteListRow this[int position]
    {
        get { return this.entryList[position]; }
    }
    public override View GetView(int position, View convertView, ViewGroup parent)
    {
      View view = convertView;

      if (view == null)
      {
        var layoutInflater = (LayoutInflater)activity.GetSystemService(Context.LayoutInflaterService);
        view = layoutInflater.Inflate(Cyritro.Resource.Layout.RouteRequestRowLayout, null);
        holder = new ViewHolder();
        holder.label = view.FindViewById<TextView>(Cyritro.Resource.Id.customDate);
        holder.button = view.FindViewById<Button>(Cyritro.Resource.Id.routeActivateButton);
        view.Tag = holder;
      }
      else
      {
        holder = view.Tag as ViewHolder;
      }

      var lStop = this[position];
      // ToString is called on both strings, so route and buttonText must be non-null for every
      // row.
      holder.label.SetText(lStop.route.ToString(), TextView.BufferType.Normal);
      holder.button.SetText(lStop.buttonText.ToString(), TextView.BufferType.Normal);

      return view;

    }

    /// <summary>
    /// Returning false makes the ListView ask IsEnabled for each position, which BaseAdapter
    /// answers with true by default.
    /// </summary>
    public override bool AreAllItemsEnabled()
    {
        return false;
    }
    #endregion
    #region Private Methods
    /// <summary>
    /// Derives from Java.Lang.Object so an instance can be stored in the Java-side View.Tag.
    /// </summary>
    private class ViewHolder : Java.Lang.Object
    {
        public TextView label;
        public Button button;
    }
    #endregion
  }
}
