/*
 * Activity shown before the main screen until the required permissions are granted. It hosts
 * PermissionsView and registers itself with PermissionManager as the activity that receives
 * results. It forwards both runtime permission results and returns from settings screens to that
 * manager. When the view raises GrantAllComplete and every required permission is held, it starts
 * MainActivity in a fresh task and finishes.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Cyritro.Permissions;
using Cyritro.Presentation;
using Evteza.Diagnostics;
using System;
using Android.Views;

namespace Cyritro.Views
{
    [Activity(Name = "tn.PermissionsActivity", ExcludeFromRecents = true, ClearTaskOnLaunch = true, Exported = false)]
    public class PermissionsActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        private PermissionsView permissionsView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetTitle(Resource.String.app_name);

            SetTheme(Cyritro.Theme.ThemeUtils.This.ThemeId);

            SetContentView(Resource.Layout.PermissionsLayout);

            PermissionManager.This.ResetRequestedPermissions();
            PermissionManager.This.ResponseActivity = this;
            permissionsView = new PermissionsView();
            var tx = FragmentManager.BeginTransaction();
            tx.Replace(Resource.Id.PermissionsView, permissionsView, "PermissionsView");
            tx.Commit();

            permissionsView.GrantAllComplete += (sender, e) => ShowMainIfPermissionsGranted();
        }

        private void ShowMainIfPermissionsGranted()
        {
            // Without all required permissions the event does nothing and the activity stays open.
            if ( PermissionManager.This.HasAllRequiredPermissions())
            {
                StartMain();
                Finish();
            }
        }

        private void StartMain()
        {
            // The registration is cleared only if it still points to this instance, so a newer
            // permissions activity stays registered.
            if (PermissionManager.This.ResponseActivity == this)
                PermissionManager.This.ResponseActivity = null;
            StartMain(Application.Context);
            Finish();
        }

        public static void StartMain(Context context)
        {
            var mainIntent = new Intent(context, typeof(Presentation.MainActivity));
            // NewTask is required to start an activity from the application context; ClearTask
            // empties the target task before MainActivity starts.
            mainIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            context.StartActivity(mainIntent);
        }

        public static void ShowSplash(Context context)
        {
            var intent = new Intent(context, typeof(PermissionsActivity));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ExcludeFromRecents | ActivityFlags.NoAnimation | ActivityFlags.ClearTask);
            context.StartActivity(intent);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            switch(requestCode)
            {
                // These two permissions are granted on system settings screens, not through the
                // runtime dialog. On return the current state is checked and passed to the manager
                // as one grant result with an empty permission list.
                case PermissionCode.SystemSettings:
                case PermissionCode.AlertWindow:
                    var hasPermission = PermissionManager.This.HasPermission(requestCode, false);
                    PermissionManager.This.OnRequestPermissionsResult(requestCode, new string[0], new[] { hasPermission ? Permission.Granted : Permission.Denied });
                    break;
                default:
                    Logger.Debug(this, "Unknown resultCode {0} for request {1}", resultCode, requestCode);
                    break;
            }

            // Runs after every result, known or not, so the view shows the current state.
            permissionsView.NotifyChanged();
        }

        public override void OnRequestPermissionsResult(
            int requestCode,
            string[] permissions,
            [GeneratedEnum] Permission[] grantResults
        )
        {
            // Results from the runtime dialog are passed on unchanged.
            PermissionManager.This.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
