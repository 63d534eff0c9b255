// Stands in for Plugin.Permissions.CrossPermissions: the permission prompt of the phone, answered
// as a user who grants every permission asked for. A permission not yet asked for in this run is
// denied, as on a phone where it was never granted; Unknown is no permission and stays unknown.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static bool IsSupported => true;

        public static IPermissions Current { get; } = new GrantingPermissions();

        class GrantingPermissions : IPermissions
        {
            readonly HashSet<Permission> granted = new HashSet<Permission>();

            PermissionStatus Status(Permission permission)
            {
                if (permission == Permission.Unknown)
                    return PermissionStatus.Unknown;
                lock (granted)
                    return granted.Contains(permission) ? PermissionStatus.Granted : PermissionStatus.Denied;
            }

            public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
            {
                return Task.FromResult(Status(permission));
            }

            public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
            {
                var results = new Dictionary<Permission, PermissionStatus>();
                foreach (var permission in permissions)
                {
                    if (permission != Permission.Unknown)
                        lock (granted)
                            granted.Add(permission);
                    results[permission] = Status(permission);
                }
                return Task.FromResult(results);
            }

            /// <summary>True while the permission is not granted, so the app asks again rather than
            /// sending the user to the settings.</summary>
            public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
            {
                return Task.FromResult(Status(permission) == PermissionStatus.Denied);
            }

            /// <summary>There is no settings screen to open here.</summary>
            public bool OpenAppSettings()
            {
                return false;
            }
        }
    }
}
