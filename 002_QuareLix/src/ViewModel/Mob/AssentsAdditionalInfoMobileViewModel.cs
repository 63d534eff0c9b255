/*
 * Shows a mobile screen with a back button in the nav bar and no avatar button, and hides the
 * progress indicator once the base appearing logic has run.
 */
using System.Threading.Tasks;

namespace QuareLix.ViewModel.Mob
{
    public class AssentsAdditionalInfoMobileViewModel : BaseViewModel
    {
        public AssentsAdditionalInfoMobileViewModel()
        {
            NavBarButtonType = NavBarMenuButtonType.Back;
            NavAvatarButtonIsVisible = false;
        }

        internal async override Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            ProgressVisibility = false;
        }
    }
}
