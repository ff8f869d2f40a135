/*
 * Base login fragment that adds a collapsible help panel. OnCreate stores the plugin registered
 * under "TVP". SetUpViewElements finds the help controls in the given root view and wires their
 * clicks: the help icon expands the panel, and the exit button collapses it. On expanding, the
 * watch-video entry is shown only when that plugin reports itself enabled.
 */
using System;
using Android.OS;
using Android.Widget;
using Android.Views;
using Evteza.RunTime;
using Cyritro.Presentation.TVP;

namespace Cyritro.Presentation.ELD
{
    internal class ELDBaseLoginView : ELDFragment
    {
        ImageButton buttonHelp;
        ImageButton buttonExit;

        RelativeLayout buttonHelpInfo;
        RelativeLayout buttonHelpWatchVideo;

        LinearLayout helpLayout;

        TvpPlugin tvpPlugin;

        public ELDBaseLoginView(int eLDLogin, string v) : base(eLDLogin, v)
        {
            
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // This field is read on every expand and by the video click handler, so OnCreate has
            // to run before either.
            tvpPlugin = EngineContext.Engine.FindPlugin<TvpPlugin>("TVP");
        }

        void CollapseHelpView()
        {
            buttonHelp.Visibility = ViewStates.Visible;
            helpLayout.Visibility = ViewStates.Gone;
        }

        void ExpandHelpView()
        {
            // Invisible, not Gone, keeps the icon's layout space, so surrounding views do not
            // shift while the panel is open.
            buttonHelp.Visibility = ViewStates.Invisible;
            helpLayout.Visibility = ViewStates.Visible;

            if(tvpPlugin.Enabled)
                buttonHelpWatchVideo.Visibility = ViewStates.Visible;
            else
                buttonHelpWatchVideo.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// The fields stay unset until this runs, so callers pass a root view inflated with these
        /// ids before any click can fire.
        /// </summary>
        internal void SetUpViewElements(View rootView)
        {
            helpLayout = rootView.FindViewById<LinearLayout>(Resource.Id.helpContainer);

            buttonHelp = rootView.FindViewById<ImageButton>(Resource.Id.helpIcon);
            buttonHelp.Click += (object s, EventArgs e) =>
            {
                ExpandHelpView();
            };

            buttonExit = rootView.FindViewById<ImageButton>(Resource.Id.exitHelp);
            buttonExit.Click += (object s, EventArgs e) =>
            {
                CollapseHelpView();
            };

            buttonHelpInfo = rootView.FindViewById<RelativeLayout>(Resource.Id.watchInfo);
            
            buttonHelpWatchVideo = rootView.FindViewById<RelativeLayout>(Resource.Id.watchVideo);
            buttonHelpWatchVideo.Click += (object s, EventArgs e) =>
            {
                tvpPlugin.ShowVideoListPlayer();
            };

        }
    }
}
