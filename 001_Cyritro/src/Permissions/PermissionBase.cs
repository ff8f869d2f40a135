/*
 * Holds a permission's fixed description and hands the actual granted check to a delegate supplied
 * at construction.
 */
using System;

namespace Cyritro.Permissions
{
    public class PermissionBase : IPermission
    {
        public int Code { get; }
        public string Name { get; }
        public string Rationale { get; }
        public bool IsRequiredToRun { get; }
        public string[] PlatformPermissions { get; }
        public PermissionResponseActions ResponseAction { get; set; }
        public HasPermissionDelegate HasPermissionAction { get; private set; }

        public PermissionBase(int code, string name, string rasionale, bool isRequiredToRun, string[] platformPermissions, HasPermissionDelegate hasPermissionAction)
        {
            Code = code;
            Name = name;
            Rationale = rasionale;
            IsRequiredToRun = isRequiredToRun;
            PlatformPermissions = platformPermissions;
            // Starts null; callers assign the response queue later through the public setter.
            ResponseAction = null;
            HasPermissionAction = hasPermissionAction;
        }

        public bool HasPermission(bool requestIfNotGranted, Action grantedAction, Action deniedAction)
        {
            // With no delegate the permission counts as not granted, and neither callback is run.
            return HasPermissionAction != null && HasPermissionAction(this, requestIfNotGranted, grantedAction, deniedAction);
        }

        public delegate bool HasPermissionDelegate(IPermission permission, bool requestIfNotGranted, Action grantedAction, Action deniedAction);
    }
}
