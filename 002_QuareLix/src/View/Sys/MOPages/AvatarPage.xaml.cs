/*
 * Loads the XAML layout, sets a view name and title, binds a view model chosen by the active
 * user's type, and then applies the page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;
using QuareLix.View.Sys;

using QuareLix.Utils;
using FFImageLoading.Forms;
using QuareLix.ViewModel;

namespace QuareLix.View.Sys.MOPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AvatarPage : BaseContentPage
	{
		public AvatarPage() : base(null, false)
		{
			InitializeComponent();
            GaViewName = "twoje konto";
            InitViewModel();
            Title = Str.vMFPAccountDataTitleText.Value();

            SetPageColors();
        }

        private void InitViewModel()
        {
            var user = _userManager.ActiveUser;
            // With no active user the method returns early, so BindingContext is never set and the
            // page has no bound view model.
            if (user == null)
                return;

            // Only FIX users get the Fix view model; every other user type falls through to the
            // mobile one.
            if (user.mUserType == DataModel.UserLayer.UserType.FIX) {
                _viewModel = new ViewModel.Fix.AvatarFixViewModel();
            }
            else
            {
                _viewModel = new ViewModel.Mob.AvatarMobileViewModel();
            }
            BindingContext = _viewModel;
        }
    }
}
