/*
 * Hands navigation and map display off to external Google apps through Android intents. The
 * constructor searches the activities that handle a navigation view intent and keeps the first
 * whose description contains the maps package string as launchable. ShowCurrentNavigation and
 * RouteTo both need it: when it is null they show a toast and start nothing. ShowMap stores the
 * destination, then either starts routing or opens a geo map view. Activities start from the view
 * manager's owner when one exists, otherwise from the application context.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Widget;
using Cyritro.NavApi;
using Cyritro.Service;
using Cyritro.Service.NavAPI;
using Cyritro.Views;
using Evteza;
using Uri = Android.Net.Uri;

namespace Cyritro.NavApi
{
    public class GoogleNav : Navigation
    {
        private const string TAG = "GoogleNav";

        private readonly ResolveInfo launchable;

        private readonly Android.App.Application application;

        private readonly Context context;

        private readonly ViewManager viewManager;

        private IBaseView googleMapFragement;

        private IRouteTo routeTo;

        private readonly string packageNameGoogleNavigation = "com.google.android.maps";
        private readonly string uriGoogleNavigation        = "google.navigation:q=";
        private readonly string classNameGoogleNavigation  = "com.google.android.maps.MapsActivity";

        public GoogleNav()
            : base()
        {
            viewManager = ServiceContainer.GetService<ViewManager>();
            application = ServiceContainer.GetService<Android.App.Application>();
            context = application.ApplicationContext;
            Intent test = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uriGoogleNavigation));
            // Resolved once, so an app installed later is not seen by this instance.
            launchable = QueryIntentActivity(packageNameGoogleNavigation, test);
        }

        public override void ShowPage(ScreenCode code)
        {
            ShowCurrentNavigation();
        }

        public override bool ShowMap(IRouteTo routeTo, bool go)
        {
            // Kept so that a later RouteTo call with no argument reuses this destination.
            this.routeTo = routeTo;

            Bundle data = new Bundle();
            data.PutDouble("lat", routeTo.Latitude);
            data.PutDouble("lon", routeTo.Longitude);

            if (go)
            {
                RouteTo(routeTo);
            }
            else
            {
                ShowMapView(data);
            }

            return true;
        }

        private void ShowMapView(Bundle args)
        {
            // Invariant culture keeps '.' as the decimal point; for example, 52.5 and 13.4 give
            // geo:52.5,13.4 even under a locale that writes commas.
            Uri uri = Uri.Parse("geo:" + args.GetDouble("lat").ToString(CultureInfo.InvariantCulture) + "," + args.GetDouble("lon").ToString(CultureInfo.InvariantCulture));

            Intent intent = new Intent(Intent.ActionView, uri);
            intent.SetPackage("com.google.android.apps.maps");
            // Returns silently when no installed maps app handles the geo intent.
            if (intent.ResolveActivity(application.PackageManager) == null)
                return;

            var owner = viewManager.Owner;
            if (owner != null)
                owner.StartActivity(intent);
            else
            {
                // Android requires NewTask when an activity is started from a non-activity
                // context.
                intent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
        }

        public void ShowCurrentNavigation()
        {
            Intent intent = new Intent(Intent.ActionView);
            if (!CheckNavigationIntentAvailable(intent))
                return;

            // The NewTask flag set in CheckNavigationIntentAvailable lets the context fallback
            // below start this activity.
            intent.SetClassName(launchable.ActivityInfo.ApplicationInfo.PackageName, classNameGoogleNavigation);
            var owner = viewManager.Owner;
            if (owner != null)
                owner.StartActivity(intent);
            else
                context.StartActivity(intent);
        }

        public void RouteTo(IRouteTo routeTo = null)
        {
            if (routeTo == null)
                routeTo = this.routeTo;

            Intent intent = new Intent(Intent.ActionView);
            if (!CheckNavigationIntentAvailable(intent))
                return;

            // Sets the same package and activity that CheckNavigationIntentAvailable already put
            // on the component.
            intent.SetClassName(launchable.ActivityInfo.ApplicationInfo.PackageName, launchable.ActivityInfo.Name);
            // F6 gives six decimal places; for example, latitude 52.52 becomes 52.520000.
            intent.SetData(Uri.Parse(LangCode.Format(uriGoogleNavigation + "{0:F6},{1:F6}", routeTo.Latitude, routeTo.Longitude)));
            var owner = viewManager.Owner;
            if (owner != null)
                owner.StartActivity(intent);
            else
                context.StartActivity(intent);
        }

        /// <summary>
        /// Adds the launcher category, NewTask and ResetTaskIfNeeded flags, and the resolved
        /// component to the caller's intent. Returns false after a toast when no navigation
        /// activity was found.
        /// </summary>
        private bool CheckNavigationIntentAvailable(Intent navIntent)
        {
            if (launchable == null)
            {
                Toast.MakeText(context, "Please install Google Navigation", ToastLength.Long).Show();
                return false;
            }

            var activity = launchable.ActivityInfo;
            var intent = new ComponentName(activity.ApplicationInfo.PackageName, activity.Name);

            navIntent.AddCategory(Intent.CategoryLauncher);
            navIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);
            navIntent.SetComponent(intent);

            return true;
        }

        public IList<ResolveInfo> FindLaunchers(Intent intent)
        {
            PackageManager manager = application.PackageManager;
            // MatchDefaultOnly limits the results to activities that accept the default category.
            return manager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
        }

        public ResolveInfo QueryIntentActivity(string activityName, Intent intent)
        {
            IList<ResolveInfo>  launchers = FindLaunchers(intent);
            // Matches on the text of ResolveInfo.ToString(), so the first entry containing the
            // name wins. Returns null when none contains it.
            return launchers.FirstOrDefault(r => r.ToString().Contains(activityName));
        }
  }
}
