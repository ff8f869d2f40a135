/*
 * Serves a grid whose cells are CheckBox objects built beforehand by the caller. The adapter holds
 * that list, and GetView returns the CheckBox at the requested position as the cell itself. The
 * text, id and checked state set on those objects are what the grid shows, and toggling an item
 * fetched with GetItem changes the visible cell.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Graphics;
using Android.Views;
using Android.Widget;


using Java.Lang;
using Java.Util;

namespace Cyritro.Presentation.DVIR
{
    class DVIRCheckBoxAdapter : ArrayAdapter<CheckBox>
    {
        private const string TAG = "DVIRCheckBoxAdapter";
        private LayoutInflater inflater;

        private int itemViewResourceId;
        private Activity activity;

        int mThemeId = -1;

        public DVIRCheckBoxAdapter(Activity activity, int itemViewResourceId, List<CheckBox> cbList, int themeId) : base(activity, itemViewResourceId, cbList)
        {
            this.activity = activity;
            this.itemViewResourceId = itemViewResourceId;

            inflater = Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            this.mThemeId = themeId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;

            var checkbox = GetItem(position);

            return checkbox;
        }
    }
}
