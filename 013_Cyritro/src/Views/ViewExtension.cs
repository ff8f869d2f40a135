/*
 * View helpers that collect all descendants of a given type from a view tree, apply an action to
 * each of them, and convert dp to pixels.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.Views;
using System.Collections.Generic;
using Android.Widget;
using Android.OS;

namespace Cyritro.Views
{
    public static class ViewExtension
    {
        public static void GetAllChildViews<T>(this View view, List<T> views) where T: class
        {
            if (view is ViewGroup)
            {
                var parent = view as ViewGroup;
                for (int i = 0; i < parent.ChildCount; i++)
                {
                    var chilview = parent.GetChildAt(i);
                    // A nested group's own descendants are added before the group itself. The view
                    // passed in is never added, only its descendants.
                    if (chilview is ViewGroup)
                    {
                        GetAllChildViews(chilview, views);
                    }

                    var type = chilview.GetType();
                    if (type.Equals(typeof(T)) || type.IsSubclassOf(typeof(T)) || type.IsAssignableFrom(typeof(T)) || chilview is T)
                    {
                        var value = chilview as T;
                        if (value != null)
                        {
                            views.Add(value);
                        }
                    }
                }
            }
        }

        public static void SetSkin<T>(this View view, Action<T> action) where T: class
        {
            if (action == null)
            {
                throw new ArgumentNullException("setskin");
            }

            var childs = new List<T>();
            // The matching descendants are collected first, and then the action runs on each one
            // in that order.
            GetAllChildViews(view, childs);

            childs.ForEach(v => { action(v); return; });
        }

        public static int GetDp(this Context context, int dps)
        {
            float density = context.Resources.DisplayMetrics.Density;
            // Adding 0.5 before truncation rounds to the nearest pixel; for example, 5 dp at
            // density 1.5 is 7.5 + 0.5, which gives 8.
            return (int)(dps * density + 0.5f);
        }
    }
}
