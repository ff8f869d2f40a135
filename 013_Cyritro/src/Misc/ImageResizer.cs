/*
 * Walks a view tree and narrows the layout size of each ImageView it finds when the screen's
 * horizontal and vertical densities differ. ResizeImages goes depth-first through every ViewGroup.
 * It resizes each child that is an ImageView, then recurses into that child. ResizeImage scales
 * one dimension by the ratio of the smaller dpi to the larger, then stretches the image to fill
 * the new bounds.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;

namespace Cyritro.Misc
{
    public class ImageResizer
    {
        public static void ResizeImages(View view)
        {
            if (!(view is ViewGroup viewGroup)) return;

            for (var i = 0; i < viewGroup.ChildCount; i++)
            {
                var nextChild = viewGroup.GetChildAt(i);
                if (nextChild is ImageView)
                    ResizeImage(nextChild as ImageView);
                ResizeImages(nextChild);
            }
        }

        public static ImageView ResizeImage(ImageView imageView)
        {
            var width = imageView.LayoutParameters.Width;
            var height = imageView.LayoutParameters.Height;

            System.Diagnostics.Debug.WriteLine("ResizeImage - {0} - {1}", width, height);
            // Zero and the negative MatchParent/WrapContent constants have no fixed size to scale,
            // so such views are returned unchanged.
            if (height <= 0 || width <= 0)
                return imageView;

            var xdpi = Application.Context.Resources.DisplayMetrics.Xdpi;
            var ydpi = Application.Context.Resources.DisplayMetrics.Ydpi;
            if ((xdpi) == (ydpi))
                return imageView;

            if (xdpi < ydpi)
            {
                // Example: xdpi 200, ydpi 400, width 100 gives 0.5 * 100 = 50; the int cast
                // truncates any fraction.
                var asp = (xdpi / ydpi) * width;
                imageView.LayoutParameters.Width = (int)asp;
                imageView.SetScaleType(ImageView.ScaleType.FitXy);
            }
            else if (ydpi < xdpi)
            {
                var asp = (ydpi / xdpi) * height;
                imageView.LayoutParameters.Height = (int)asp;
                imageView.SetScaleType(ImageView.ScaleType.FitXy);
            }
            return imageView;
        }
    }
}
