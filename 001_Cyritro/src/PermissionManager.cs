/*
 * Keeps one table of the app's Android permissions, keyed by permission code, and answers whether
 * each is granted, optionally starting a request when it is not. The singleton's constructor
 * registers the entries once. Each entry carries its display name, rationale, required flag,
 * platform permission names and the check to run: the runtime-permission check, or a settings
 * check for overlay and write-settings access. A request stores the caller's callbacks on the
 * entry and uses the entry's code as the Android request code. OnRequestPermissionsResult then
 * clears and runs them, and further requests while one is pending only add callbacks.
 */
using System.Collections.Generic;
using Evteza;
using Android.App;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Provider;
using Android.Content;
using System.Linq;
using Android.Widget;
using Android.OS;
using Android.Net;
using Android.Runtime;
using Cyritro.Permissions;
using Cyritro.Views;
using Evteza.Diagnostics;

namespace Cyritro
{
    /// <summary>
    /// Permission manager for Droid.
    /// </summary>
    public class PermissionManager : IPermissionManager
    {
        /// <summary>
        /// Read once per instance; runtime permission prompts start at API level 23, so below that
        /// the check methods here skip the system and report granted.
        /// </summary>
        readonly bool mustExplicitlyCheckPermissions = ((int)Build.VERSION.SdkInt) >= 23;

        private const string ObsoleteMessage = "Use HasPermission(PermissionCode, , , ) instead";

        /// <summary>
        /// Created when the type is first used; its constructor reads strings through
        /// Application.Context, so the application context must exist by then.
        /// </summary>
        private static readonly PermissionManager singleton = new PermissionManager();

        public static PermissionManager This
        {
            get
            {
                return singleton;
            }
        }

        /// <summary>
        /// The dictionary is created before AddPermissions because every registration writes into
        /// it.
        /// </summary>
        private PermissionManager()
        {
            Permissions = new Dictionary<int, IPermission>();
            AddPermissions();
        }

        #region Permissions Management

        void AddPermissions()
        {
            // Ordinal, lower-cased prefix test on the manufacturer; only devices passing it get
            // the serial-port and silent-install entries, so there are five entries otherwise and
            // seven on those devices.
            var isDorleren = (Build.Manufacturer.ToLower().StartsWith("gar", System.StringComparison.Ordinal));
            // Phone-state access is registered as required only on devices where the serial has to
            // be fetched through GetSerial.
            bool shouldCheckValidSerial = DroidDevice.MustAskForValidSerial();

            AddPermission(PermissionCode.ExternalStorage, Resource.String.write_external_storage_name, Resource.String.write_external_storage_reason, true, new[] { Android.Manifest.Permission.WriteExternalStorage }, HasPermission);

            if (isDorleren)
            {
                AddPermission(PermissionCode.DorlerenSerialPort, Resource.String.dorleren_serial_port_name, Resource.String.dorleren_serial_port_reason, true, new[] { "com.dorleren.android.comm.permission.SERIAL_PORT" }, HasPermission);
                AddPermission(PermissionCode.DorlerenSilentInstall, Resource.String.dorleren_silent_install_name, Resource.String.dorleren_silent_install_reason, false, new[] { "com.dorleren.android.platform.permission.SILENT_INSTALL" }, HasPermission);
            }

            // Overlay and write-settings access have no runtime permission names, so they pass
            // null and use the settings-based checks instead of the generic one.
            AddPermission(PermissionCode.AlertWindow, Resource.String.system_alert_window_name, Resource.String.system_alert_window_reason, false, null, this.HasSystemAlertWindowPermission);
            AddPermission(PermissionCode.SystemSettings, Resource.String.system_settings_name, Resource.String.system_settings_reason, false, null, this.HasSystemSettingsPermission);
            AddPermission(PermissionCode.ReadPhoneState, Resource.String.read_phone_state_name, Resource.String.read_phone_state_reason, shouldCheckValidSerial, new[] { Android.Manifest.Permission.ReadPhoneState }, HasPermission);

            AddPermission(PermissionCode.CoarseLocation, Resource.String.coarse_location_name, Resource.String.coarse_location_reason, false, new[] { Android.Manifest.Permission.AccessCoarseLocation }, HasPermission);
        }

        /// <summary>
        /// Builds the display name by filling the {0} placeholder of the name resource with the
        /// required or optional label, so a name text of Storage ({0}) with isRequiredToRun true
        /// becomes Storage followed by the required label. The code doubles as the Android request
        /// code, and Dictionary.Add throws if the same code is registered twice.
        /// </summary>
        void AddPermission(int code, int nameResourceId, int rasionaleResourceId, bool isRequiredToRun, string[] platformPermissions, PermissionBase.HasPermissionDelegate hasPermissionDelegate)
        {
            var requiredString = Application.Context.GetString(Resource.String.required_string);
            var optionalString = Application.Context.GetString(Resource.String.optional_string);
            var permissionName = string.Format(Application.Context.GetString(nameResourceId), isRequiredToRun ? requiredString : optionalString);

            var rasionale = Application.Context.GetString(rasionaleResourceId);

            Permissions.Add(code, new PermissionBase(code, permissionName, rasionale, isRequiredToRun, platformPermissions, hasPermissionDelegate));
        }

        /// <summary>
        /// Dropping the pending actions makes the next request start a new system request instead
        /// of joining one still awaiting a result; callbacks held by the dropped actions are never
        /// run.
        /// </summary>
        public void ResetRequestedPermissions()
        {
            foreach (IPermission permission in Permissions.Values)
            {
                permission.ResponseAction = null;
            }
        }
        [System.Obsolete(ObsoleteMessage, false)]
        public bool HasSystemSettingsPermission(bool requestIfNotGranted = true, Activity activity = null, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            // The indexer throws KeyNotFoundException for an unregistered code, unlike
            // HasPermission(int), which reports denied.
            var permission = Permissions[PermissionCode.SystemSettings];
            return permission.HasPermission(requestIfNotGranted, grantedAction, deniedAction);
        }

        [System.Obsolete(ObsoleteMessage, false)]
        public bool HasSystemAlertWindowPermission(bool requestIfNotGranted = true, Activity activity = null, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            var permission = Permissions[PermissionCode.AlertWindow];
            return permission.HasPermission(requestIfNotGranted, grantedAction, deniedAction);
        }

        [System.Obsolete(ObsoleteMessage, false)]
        public bool HasWriteExternalStoragePermission(bool requestIfNotGranted = true, Activity activity = null, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            var permission = Permissions[PermissionCode.ExternalStorage];
            return permission.HasPermission(requestIfNotGranted, grantedAction, deniedAction);
        }

        [System.Obsolete(ObsoleteMessage, false)]
        public bool HasCoarseLocationPermission(bool requestIfNotGranted = true, Activity activity = null, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            var permission = Permissions[PermissionCode.CoarseLocation];
            return permission.HasPermission(requestIfNotGranted, grantedAction, deniedAction);
        }

        /// <summary>
        /// FineLocation is never registered in AddPermissions, so it counts as denied.
        /// </summary>
        [System.Obsolete(ObsoleteMessage, false)]
        public bool HasFineLocationPermission(bool requestIfNotGranted = true, Activity activity = null, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            // Goes through HasPermission(int), which runs deniedAction at once and never prompts.
            return HasPermission(PermissionCode.FineLocation, requestIfNotGranted, grantedAction, deniedAction);
        }

        [System.Obsolete(ObsoleteMessage, false)]
        public bool HasReadPhoneStatePermission(bool requestIfNotGranted = true, Activity activity = null, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            var permission = Permissions[PermissionCode.ReadPhoneState];
            return permission.HasPermission(requestIfNotGranted, grantedAction, deniedAction);
        }
        [System.Obsolete(ObsoleteMessage, false)]
        public bool HasDorlerenSerialPortPermission(bool requestIfNotGranted = true, Activity activity = null, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            // The Dorleren entries exist only on devices that passed the manufacturer test in
            // AddPermissions; on any other device this lookup throws.
            var permission = Permissions[PermissionCode.DorlerenSerialPort];
            return permission.HasPermission(requestIfNotGranted, grantedAction, deniedAction);
        }

        [System.Obsolete(ObsoleteMessage, false)]
        public bool HasDorlerenSilentInstallPermission(bool requestIfNotGranted = true, Activity activity = null, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            var permission = Permissions[PermissionCode.DorlerenSilentInstall];
            return permission.HasPermission(requestIfNotGranted, grantedAction, deniedAction);
        }

        /// <summary>
        /// The request code is the permission code passed to Android in RequestPermission, so it
        /// selects the entry directly, and codes not in the table are ignored. Only the first grant
        /// result decides the outcome, even when an entry asks for several platform permissions.
        /// The pending actions are cleared before they run, so a callback that asks again starts a
        /// new request.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (Permissions.ContainsKey(requestCode))
            {
                // An empty result array leaves the pending actions in place and runs no callback.
                if (grantResults.Any())
                {
                    if (Permissions[requestCode].ResponseAction != null)
                    {
                        PermissionResponseActions actions = Permissions[requestCode].ResponseAction;
                        Permissions[requestCode].ResponseAction = null;
                        if (grantResults[0] == Permission.Granted)
                        {
                            actions.ExecuteGranted();
                        }
                        else
                        {
                            actions.ExecuteDenied();
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Keyed by permission code and filled once by the constructor.
        /// </summary>
        public Dictionary<int, IPermission> Permissions { get; }

        /// <summary>
        /// Activity used to show rationale toasts and to launch requests; when null it is filled
        /// from ViewManager.Owner the first time a request needs it.
        /// </summary>
        public Activity ResponseActivity { get; set; }

        /// <summary>
        /// Checks every registered permission without prompting, since both bulk methods pass
        /// false; &amp;= does not short-circuit, so the optional check still runs after a required
        /// one fails.
        /// </summary>
        public bool HasAllPermissionsBlindCheck()
        {
            bool permissionsGranted = true;

            if (((int)Build.VERSION.SdkInt) < 23)
                return permissionsGranted;

            permissionsGranted &= HasAllRequiredPermissions();
            permissionsGranted &= HasAllOptionalPermissions();

            return permissionsGranted;
        }

        /// <summary>
        /// Entry point by code: an unregistered code runs deniedAction and returns false without
        /// prompting; otherwise the entry's own check decides.
        /// </summary>
        public bool HasPermission(int permissionCode, bool requestIfNotGranted = true, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            if (!Permissions.ContainsKey(permissionCode))
            {
                deniedAction?.Invoke();
                return false;
            }
            var permission = Permissions[permissionCode];
            return permission.HasPermission(requestIfNotGranted, grantedAction, deniedAction);

        }

        #region Bulk implementation
        public bool HasAllRequiredPermissions()
        {
            bool permissionsGranted = true;

            if (((int)Build.VERSION.SdkInt) < 23)
                return permissionsGranted;

            // Each required entry is checked with requestIfNotGranted false, so nothing is
            // requested and the result is the AND of all of them; an empty set gives true.
            var requiredPermissions = Permissions.Values.Where(p => p.IsRequiredToRun);
            foreach (IPermission permission in requiredPermissions)
            {
                permissionsGranted &= permission.HasPermission(false);
            }

            return permissionsGranted;
        }
        public bool HasAllOptionalPermissions()
        {
            bool permissionsGranted = true;

            if (((int)Build.VERSION.SdkInt) < 23)
                return permissionsGranted;

            // Same as the required pass, over the entries registered as optional.
            var optionalPermissions = Permissions.Values.Where(p => !p.IsRequiredToRun);
            foreach (IPermission permission in optionalPermissions)
            {
                permissionsGranted &= permission.HasPermission(false);
            }


            return permissionsGranted;
        }
        #endregion

        #region  Each Permission implementation

        /// <summary>
        /// Checks only the first platform permission name of the entry; a granted result runs
        /// grantedAction synchronously and returns true. When not granted and a request is wanted,
        /// the method returns false at once and the callbacks run later from
        /// OnRequestPermissionsResult.
        /// </summary>
        bool HasPermission(IPermission permission, bool requestIfNotGranted = true, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            if (!mustExplicitlyCheckPermissions || ContextCompat.CheckSelfPermission(Application.Context, permission.PlatformPermissions?[0]) == Permission.Granted)
            {
                grantedAction?.Invoke();
                return true;
            }

            if (!requestIfNotGranted)
            {
                deniedAction?.Invoke();
                return false;
            }
            if (ResponseActivity == null)
            {
                var viewsManager = ServiceContainer.GetService<ViewManager>();
                ResponseActivity = viewsManager.Owner;
            }

            // The toast is added only when Android says a rationale should be shown and the entry
            // has rationale text; the request goes ahead in both branches.
            if ((ActivityCompat.ShouldShowRequestPermissionRationale(ResponseActivity, permission.PlatformPermissions?[0]) && !string.IsNullOrEmpty(permission.Rationale)))
            {
                Logger.Info(this, "Displaying permission rationale to provide additional context.", permission.Code, permission.Name, permission.Rationale);
                Toast.MakeText(ResponseActivity, permission.Rationale, ToastLength.Long).Show();
                RequestPermission(permission, grantedAction, deniedAction);
            }
            else
            {
                RequestPermission(permission, grantedAction, deniedAction);
            }

            return false;

        }

        /// <summary>
        /// Write-settings access is checked with Settings.System.CanWrite and requested by opening
        /// the system write-settings screen for this package.
        /// </summary>
        bool HasSystemSettingsPermission(IPermission permission, bool requestIfNotGranted, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            if (!mustExplicitlyCheckPermissions || Settings.System.CanWrite(Application.Context))
            {
                grantedAction?.Invoke();
                return true;
            }

            if (!requestIfNotGranted)
            {
                deniedAction?.Invoke();
                return false;
            }

            RequestSpecialPermission(Settings.ActionManageWriteSettings, permission, grantedAction, deniedAction);

            return false;
        }

        /// <summary>
        /// Overlay access is checked with Settings.CanDrawOverlays and requested the same way,
        /// through the overlay settings screen.
        /// </summary>
        bool HasSystemAlertWindowPermission(IPermission permission, bool requestIfNotGranted, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            if (!mustExplicitlyCheckPermissions || Settings.CanDrawOverlays(Application.Context))
            {
                grantedAction?.Invoke();
                return true;
            }

            if (!requestIfNotGranted)
            {
                deniedAction?.Invoke();
                return false;
            }

            RequestSpecialPermission(Settings.ActionManageOverlayPermission, permission, grantedAction, deniedAction);

            return false;
        }

        /// <summary>
        /// Opens at most one settings screen per entry: while actions are pending, a further call
        /// only adds its callbacks. The screen is opened for a URI of package: followed by the
        /// package name, with the entry code as the request code.
        /// </summary>
        void RequestSpecialPermission(string intentAction, IPermission permission, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            if (permission.ResponseAction == null)
            {
                if (ResponseActivity == null)
                {
                    var viewsManager = ServiceContainer.GetService<ViewManager>();
                    ResponseActivity = viewsManager.Owner;
                }
                permission.ResponseAction = new PermissionResponseActions(grantedAction, deniedAction);

                Intent intent = new Intent(
                    intentAction,
                    Uri.Parse("package:" + ResponseActivity.PackageName)
                );
                ResponseActivity.StartActivityForResult(intent, permission.Code);
            }
            else
            {
                permission.ResponseAction.AddActions(grantedAction, deniedAction);
            }
        }

        /// <summary>
        /// A null entry is ignored. The first call stores the callbacks and asks Android for all
        /// platform names of the entry; later calls while that request is pending only add their
        /// callbacks, so one answer serves every waiting caller.
        /// </summary>
        void RequestPermission(IPermission permission, System.Action grantedAction = null, System.Action deniedAction = null)
        {
            if (permission == null)
                return;
            if (permission.ResponseAction == null)
            {
                permission.ResponseAction = new PermissionResponseActions(grantedAction, deniedAction);
                // HasPermission fills ResponseActivity before calling here, so the request has an
                // activity to run from.
                ActivityCompat.RequestPermissions(ResponseActivity, permission.PlatformPermissions, permission.Code);
            }
            else
            {
                permission.ResponseAction.AddActions(grantedAction, deniedAction);
            }
        }
        #endregion
    }
}
