/*
 * Holds permissions keyed by integer code and answers whether one permission, all required
 * permissions or all optional permissions are granted.
 */
using System;
using System.Collections.Generic;

namespace Cyritro.Permissions
{
    public interface IPermissionManager
    {
        Dictionary<int, IPermission> Permissions { get; }
        bool HasPermission(int code, bool requestIfNotGranted, Action grantedAction, Action action);
        bool HasAllRequiredPermissions();
        bool HasAllOptionalPermissions();
    }
}
