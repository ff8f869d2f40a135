/*
 * Base Android fragment for ELD screens: its constructor looks up the "ELD" plugin and the
 * IELDService, OnCreateView inflates the eld_fragment layout and caches its three container
 * layouts for subclasses, and OnResume starts the driver inactivity timer each time the screen
 * comes back. Menu selections go to the plugin's driver-status handler before the base handler.
 * The color helpers turn a theme attribute into a resource id through getResourceIdFromTheme. When
 * the theme gives none (id 0), they fall back to a fixed color chosen by the night-mode flag. They
 * read this.Activity, so they work only while the fragment is attached.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Evteza.RunTime;
using Cyritro.Views;
using Android.Widget;
using Cyritro.Service.ELD;

namespace Cyritro.Presentation.ELD
{
    public class ELDFragment : BaseFragment
    {
        /// <summary>
        /// Set in OnCreateView and null before it runs.
        /// </summary>
        protected LayoutInflater inflater;
        protected LinearLayout rootLayout;
        protected LinearLayout secondBarLayout;
        protected RelativeLayout parentEldFragment;
	    protected View eldDriverDetails;
		protected IELDService eldService;

        public ELDFragment(int viewId, string viewName) : base(viewId, viewName)
        {
            this.IsTopLevel = false;
            ELDPlugin = EngineContext.Engine.FindPlugin<ELDPlugin>("ELD");
            eldService = Evteza.ServiceContainer.GetService<IELDService>();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            this.inflater = inflater;
            View view = inflater.Inflate(Resource.Layout.eld_fragment, container, false);

            // These three layouts stay null until this method has run, so subclasses should touch
            // them only after calling base.OnCreateView.
            parentEldFragment = view.FindViewById<RelativeLayout>(Resource.Id.parentEldFragment);
            rootLayout = view.FindViewById<LinearLayout>(Resource.Id.root_layout);
            secondBarLayout = view.FindViewById<LinearLayout>(Resource.Id.secondBarLayout);
            // Reset on every view creation, so each ELD screen starts outside DOT inspection mode;
            // this relies on the constructor having already set ELDPlugin.
            this.ELDPlugin.isDOTInspection = false;

            return view;
        }
				
        public override void OnResume()
        {
            base.OnResume();
			// Runs on every resume, not only the first, so returning to any ELD screen starts the
			// inactivity timer again.
			eldService.driverInactivityTimer.StartInactivityTimer();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            bool driverChange = ELDPlugin.OnDriverStatusChangeMenuSelected(item);
            // The non-short-circuit | makes the base handler run even when the plugin already
            // handled the item; the result is true if either of them handled it.
            return driverChange | base.OnOptionsItemSelected(item);
        }

        public ELDPlugin ELDPlugin
        {
            get;
            protected set;
        }

        /// <summary>
        /// Example: if TextColorPrimary resolves to nothing, getResourceIdFromTheme returns 0, and
        /// then night mode picks LightThemeTextColorHighEmphasis while day mode picks
        /// DarkThemeTextColorHighEmphasis.
        /// </summary>
        internal int getTextColorPrimaryIDFromTheme()
        {
            int idFromTheme = this.getResourceIdFromTheme(Android.Resource.Attribute.TextColorPrimary);
            if (idFromTheme == 0)
            {
                idFromTheme = this.isNightMode ? Resource.Color.LightThemeTextColorHighEmphasis : Resource.Color.DarkThemeTextColorHighEmphasis;
            }
            return idFromTheme;
        }

        internal int getTextColorSecondaryIDFromTheme()
        {
            int idFromTheme = this.getResourceIdFromTheme(Android.Resource.Attribute.TextColorSecondary);
            if (idFromTheme == 0)
            {
                idFromTheme = this.isNightMode ? Resource.Color.LightThemeTextColorLowEmphasis : Resource.Color.DarkThemeTextColorLowEmphasis;
            }
            return idFromTheme;
        }

        internal int getDisabledTextColorIDFromTheme()
        {
            int idFromTheme = 0;
            if (idFromTheme == 0)
            {
                idFromTheme = this.isNightMode ? Resource.Color.LightThemeTextColorLowEmphasis : Resource.Color.DarkThemeTextColorLowEmphasis;
            }
            return idFromTheme;
        }

        internal int getActionBarBackgroundColorIDFromTheme()
        {
            int idFromTheme = this.getResourceIdFromTheme(Android.Resource.Attribute.ActionBarItemBackground);
            if (idFromTheme == 0)
            {
                idFromTheme = this.isNightMode ? Resource.Color.DarkThemeSurface : Resource.Color.LightThemebackgroundcolor;
            }

            return idFromTheme;
        }

        /// <summary>
        /// Resolves attrId against the activity's theme with reference following on. If the result
        /// is itself an attribute, it is resolved once more into the same TypedValue. A Null type
        /// yields 0, which the callers above treat as "no theme value".
        /// </summary>
        internal int getResourceIdFromTheme(int attrId)
        {
            int themeresourceId = 0;

            Android.Util.TypedValue outValue = new Android.Util.TypedValue();
            this.Activity.Theme.ResolveAttribute(attrId, outValue, true);

            if (outValue.Type != Android.Util.DataType.Null)
            {
                if (outValue.Type == Android.Util.DataType.Attribute)
                {
                    this.Activity.Theme.ResolveAttribute(outValue.ResourceId, outValue, true);
                }
                themeresourceId = outValue.ResourceId;
            }
            return themeresourceId;
        }

        /// <summary>
        /// Read from ThemeUtils on each access, so a theme switch is seen by the next color lookup.
        /// </summary>
        protected bool isNightMode
        {
            get
            {
                return Cyritro.Theme.ThemeUtils.This.IsNightMode;
            }
        }
    }
}
