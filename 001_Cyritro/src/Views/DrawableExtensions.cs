/*
 * Loads a drawable into a cache held by the caller, once. It is tinted light gray when the theme
 * value is 1 and dark gray otherwise, and later calls return the cached image unchanged, even
 * after a theme change.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Cyritro.Views
{
    public static class DrawableExtensions
    {
        public static Drawable GetIcon(this Context context, int resId, ref Drawable image)
        {
            if (image == null)
            {
                var drawable = context.Resources.GetDrawable(resId);
                Color c = Theme.ThemeUtils.This.Theme == 1 ? Color.LightGray : Color.DarkGray;
                drawable.SetColorFilter(new PorterDuffColorFilter(c, PorterDuff.Mode.SrcIn));
                image = drawable;
            }

            return image;
        }
    }
}
