/*
 * Converts between dp and pixels with the display density, px = dp × Density. For example, 10 dp
 * at density 2.0 gives 20 px, and 20 px converts back to 10 dp.
 */
using Android.App;

namespace Cyritro.Misc
{
    public class ScreenUtils
    {
        public static float convertDpToPixel(float dp)
        {
            Android.Util.DisplayMetrics metrics = Application.Context.Resources.DisplayMetrics;
            return dp * metrics.Density;
        }

        public static float converPixelToDp(float px)
        {

            Android.Util.DisplayMetrics metrics = Application.Context.Resources.DisplayMetrics;
            float dp = px / metrics.Density;

            return dp;

        }
    }
}
