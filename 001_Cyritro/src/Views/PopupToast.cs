/*
 * Builds a centred custom toast with the app icon, a title and a text, but does not show it; the
 * PopupContent overload only unpacks the title and content.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Evteza.Diagnostics;

namespace Cyritro.Views
{
    public class PopupToast
    {
        public static Toast MakeText(Context context, PopupContent content, ToastLength duration = ToastLength.Short)
        {
            return MakeText(context, content.Title, content.Content, duration);
        }

        public static Toast MakeText(Context context, string title, string text, ToastLength duration = ToastLength.Short)
        {
            Toast toast = new Toast(context);
            // The layout is inflated from the application context with no parent, while the Toast
            // itself uses the caller's context.
            LayoutInflater inflater = global::Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            View view = inflater.Inflate(Resource.Layout.ToastLayout, null);

            ImageView tn_bt_image = view.FindViewById<ImageView>(Resource.Id.tn_bt_image);
            tn_bt_image.SetImageDrawable(view.Context.Resources.GetDrawable(Resource.Mipmap.Icon));

            TextView titleView = view.FindViewById<TextView>(Resource.Id.title);
            titleView.Text = title;

            TextView contentView = view.FindViewById<TextView>(Resource.Id.content);
            contentView.Text = text;

            toast.View = view;
            toast.Duration = duration;
            // Zero offsets put the toast in the exact centre of the screen.
            toast.SetGravity(GravityFlags.Center, 0, 0);

            return toast;
        }
    }
}
