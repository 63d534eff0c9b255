/*
 * Checks and requests runtime permissions through the Permissions plugin. HasPermission only reads
 * the current status. The request methods may prompt the user and succeed only when every
 * requested permission ends up granted.
 */
using QuareLix.Utils.Interfaces;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.PermissionManager))]
namespace QuareLix.Droid.Impl
{
    public class PermissionManager : IPermissionManager
    {
        public async Task<bool> HasPermission(Permission permission)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            return status == PermissionStatus.Granted;
        }

        public async Task<bool> RequestPermissions(List<Permission> permissions)
        {
            var result = await RequestPermissions(permissions.ToArray());

            return result;
        }

        public async Task<bool> RequestPermissions(Permission[] permissions)
        {
            var result = await CrossPermissions.Current.RequestPermissionsAsync(permissions);
            // One entry among the results that is denied or still undecided makes the whole call
            // false.
            return result.Values.All(v => v == PermissionStatus.Granted);
        }
    }
}
