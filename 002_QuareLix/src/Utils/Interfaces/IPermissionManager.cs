/*
 * Checks one Plugin.Permissions permission and requests several at once, as an array or as a List.
 * Each call returns Task<bool>.
 */
namespace QuareLix.Utils.Interfaces
{
    using Plugin.Permissions.Abstractions;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IPermissionManager
    {
        Task<bool> HasPermission(Permission permission);

        Task<bool> RequestPermissions(Permission[] permissions);

        Task<bool> RequestPermissions(List<Permission> permissions);
    }
}
