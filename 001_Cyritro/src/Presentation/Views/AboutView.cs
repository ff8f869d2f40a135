/*
 * Shows a read-only "About" page as a list of label and value rows describing the device and the
 * build. OnCreateView gets DeviceInfo from the application object, reads the server name only on
 * mobile devices, inflates the layout and then calls SetInformation. SetInformation adds one row
 * per item through AddItem. AddItem needs the inflater, devInfo and rootLayout fields that
 * OnCreateView sets first. On mobile devices the title text is enlarged and opens another view
 * when tapped; on other devices the title is hidden.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cyritro.RunTime;
using Cyritro.Views;
using Evteza.Net;

namespace Cyritro.Presentation.Views
{
    public class AboutView: BaseFragment
    {
        const string TAG = "AboutView";

        LinearLayout   rootLayout;
        LayoutInflater inflater;
        DeviceInfo     devInfo;
        string serverName;
        /// <summary>
        /// Passes a fixed id and display name to BaseFragment, and marks the page as not top level.
        /// </summary>
        public AboutView() : base(99, "About")
        {
            this.IsTopLevel = false;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Without HasOptionsMenu the fragment would not get OnPrepareOptionsMenu, where the
            // settings item is hidden.
            HasOptionsMenu = true;
            SetTitle(Name);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var engine=(Activity.Application as CyritroApplication);
            devInfo = engine.DeviceInfo;
            if(devInfo.IsMobile)
                serverName = engine.Engine.ServerName;
            // Saved because AddItem inflates every row with this inflater.
            this.inflater = inflater;
            View view = inflater.Inflate(Resource.Layout.aboutview_fragment, container, false);

            rootLayout = view.FindViewById<LinearLayout>(Resource.Id.aboutViewRootLayout);

            TextView appTitleText = view.FindViewById<TextView>(Resource.Id.app_title_text);
            if( devInfo.IsMobile )
            {
                appTitleText.SetTextSize(ComplexUnitType.Sp, 22);
                appTitleText.Click += (sender, e) => { 
                    var args = new Android.OS.Bundle();
                    // The target view gets an empty "pin" string in its arguments.
                    args.PutString("pin","");
                    this.jd.ShowView(13, args);
                };
            }
            else
            {
                appTitleText.Visibility = ViewStates.Gone;
            }

            TextView copyrightText = view.FindViewById<TextView>(Resource.Id.copyright_text_view);
            String copyRight = GetString(Resource.String.copyright_date);
            copyrightText.Text=String.Format (copyRight,DateTime.Now.Year);

            // Must come after rootLayout, inflater and devInfo are assigned above, because AddItem
            // uses all three.
            SetInformation();

            return view;
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            IMenuItem item = menu.FindItem(Resource.Id.main_setting_menu_item);
            if (item != null)
            {
                // FindItem returns null when the menu has no such item, so the check avoids a null
                // call.
                item.SetVisible(false);
            }
        }

        private void SetInformation()
        {
            AddItem(GetString(Resource.String.info_version), devInfo.Version);
            // The state value is read once here, so the row does not change if the state changes
            // while the page is open.
            var a = devInfo.AvlIdState.Value;
            AddItem(GetString(Resource.String.info_avl_id), a);
            // Only the OS version row passes tapDebugger, so only taps on that row reach
            // devInfo.TickDebugger.
            AddItem(GetString(Resource.String.info_os_version), devInfo.OsVersion, true);
            AddItem(GetString(Resource.String.info_device_name), devInfo.Name);
            // The build time is converted to UTC and shown as four-digit year, month, day, then
            // 24-hour hours and minutes.
            AddItem(GetString(Resource.String.info_build_time), devInfo.BuildTime.ToUniversalTime().ToString("yyyy-MM-dd HH:mm"));
            var addresses = NetworkHelper.GetLocalAddresses();
            // When GetLocalAddresses returns null the IP row is left out; otherwise the addresses
            // are joined with ", ", so two addresses show as "a, b".
            if (addresses != null)
                AddItem(GetString(Resource.String.info_device_ip), String.Join(", ", addresses));
            if( serverName != null )
                AddItem(GetString(Resource.String.info_server), serverName);
            AddItem(GetString(Resource.String.info_serial), devInfo.DeviceSerial);
        }

        private void AddItem(String label, String content, bool tapDebugger = false)
        {
            // Each row is inflated without a parent and added to rootLayout at the end, so rows
            // appear in the order AddItem is called.
            RelativeLayout line = (RelativeLayout)inflater.Inflate(Resource.Layout.aboutview_fragment_item, null);
            TextView labelText = line.FindViewById<TextView>(Resource.Id.labeltext);
            TextView contentText = line.FindViewById<TextView>(Resource.Id.content_text);
            if (tapDebugger )
            {
                line.Click += (s,e) => devInfo.TickDebugger();
            }

            if (devInfo.IsMobile)
            {
                labelText.SetTextSize(ComplexUnitType.Sp, 22);
                contentText.SetTextSize(ComplexUnitType.Sp, 22);
            }

            // Only the label takes the theme colour; the content text keeps the colour from the
            // layout.
            labelText.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.LabelTextColor);

            labelText.Text=label;
            contentText.Text=content;

            rootLayout.AddView(line);
        }
    }
}
