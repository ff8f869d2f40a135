/*
 * Describes one app permission: its code, name and rationale, whether the app needs it to run, the
 * platform permission strings it covers, and a check that can request the permission with granted
 * and denied callbacks.
 */
using System;

namespace Cyritro.Permissions
{
    public interface IPermission
    {
        int Code { get; }
        string Name { get; }
        string Rationale { get; }
        bool IsRequiredToRun { get; }
        string[] PlatformPermissions { get; }
        PermissionResponseActions ResponseAction { get; set; }
        bool HasPermission(bool requestIfNotGranted, Action grantedAction = null, Action deniedAction = null);
    }
}
