/*
 * Builds full-width bar toasts at the bottom of the screen from bar_toast_layout, with
 * HTML-formatted text on a background taken from a colour resource. Both overloads inflate a fresh
 * view, fill it and return the configured Toast without showing it, so the caller must call Show.
 * The second overload also reveals and fills the title view.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Cyritro.Presentation.Common
{
    public class BarToast
    {
        private Application application;

        public BarToast(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// color is a colour resource id resolved through the given context's resources, not an
        /// ARGB value; text goes through Html.FromHtml, so markup such as bold tags is rendered
        /// rather than shown literally.
        /// </summary>
        public Toast ShowToast(Context context, string text, int color, ToastLength duration = ToastLength.Long)
        {
            var toast = new Toast(context);

            var inflator = global::Android.App.Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
            var toastView = inflator.Inflate(Resource.Layout.bar_toast_layout, null);
            var textView = toastView.FindViewById<TextView>(Resource.Id.toast_text);
            textView.SetText(Html.FromHtml(text), TextView.BufferType.Normal);

            toastView.SetBackgroundColor(context.Resources.GetColor(color));

            toast.View = toastView;
            toast.Duration = duration;
            // Bottom with FillHorizontal stretches the toast across the screen width at the bottom
            // edge, with zero offsets.
            toast.SetGravity(GravityFlags.Bottom | GravityFlags.FillHorizontal, 0, 0);

            return toast;
        }

        public Toast ShowToast(Context context, string text, string title, int color, ToastLength duration = ToastLength.Long)
        {
            var toast = new Toast(context);

            var inflator = global::Android.App.Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
            var toastView = inflator.Inflate(Resource.Layout.bar_toast_layout, null);
            var titleView = toastView.FindViewById<TextView>(Resource.Id.toast_title);
            titleView.Visibility = ViewStates.Visible;
            var textView = toastView.FindViewById<TextView>(Resource.Id.toast_text);

            titleView.Text = title;
            textView.SetText(Html.FromHtml(text), TextView.BufferType.Normal);

            toastView.SetBackgroundColor(context.Resources.GetColor(color));

            toast.View = toastView;
            toast.Duration = duration;
            toast.SetGravity(GravityFlags.Bottom | GravityFlags.FillHorizontal, 0, 0);

            return toast;
        }
    }
}
