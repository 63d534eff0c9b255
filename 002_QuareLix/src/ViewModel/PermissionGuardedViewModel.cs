/*
 * Base for main-area view models that need runtime permissions before use. The constructor fixes
 * the set of permissions. OnAppearing checks them each time the page appears, but not on a return
 * from another page, and stores the result in _isPermissionsGranted. Subclasses can run the same
 * check again through RequestPermissionManually.
 */
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.ViewModel
{
    public class PermissionGuardedViewModel : BaseMainViewModel
    {
        /// <summary>
        /// Subclasses can set this to false to skip the automatic check.
        /// </summary>
        protected bool PermissionsRequired { get; set; } = true;
        protected bool _isPermissionsGranted;

        /// <summary>
        /// Unless set to true, the nav bar shows a back button instead of the main menu button.
        /// </summary>
        private bool _isActuallyMainViewModel;
        public bool IsActuallyMainViewModel { get { return _isActuallyMainViewModel; } set { _isActuallyMainViewModel = value; } }

        private readonly Plugin.Permissions.Abstractions.Permission[] _permissions;
        public PermissionGuardedViewModel(params Plugin.Permissions.Abstractions.Permission[] permissions)
        {
            _permissions = permissions;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            if (PermissionsRequired && !IsBack)
            {
                _isPermissionsGranted = await EnsurePermissions();
            }
        }

        /// <summary>
        /// With no permission manager registered, this counts as granted. Every permission is
        /// queried, and &amp;= makes a single missing one fail the check. The whole set is then
        /// requested again, not only the missing ones. An empty set passes at once.
        /// </summary>
        private async Task<bool> EnsurePermissions()
        {
            var permissions = DependencyService.Get<IPermissionManager>();
            if (permissions == null)
                return true;

            bool hasPermissions = true;
            foreach (var permission in _permissions)
            {
                hasPermissions &= await permissions.HasPermission(permission);
            }
            if (hasPermissions)
                return true;

            return await permissions.RequestPermissions(_permissions);
        }

        /// <summary>
        /// Stores the result so subclasses see the same flag as after OnAppearing.
        /// </summary>
        protected async Task<bool> RequestPermissionManually()
            => _isPermissionsGranted = await EnsurePermissions();

        protected override NavBarMenuButtonType RequestedButtonType()
        {
            if (IsActuallyMainViewModel is false) return NavBarMenuButtonType.Back;

            return base.RequestedButtonType();
        }
    }
}
