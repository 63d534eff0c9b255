/*
 * Mobile page that creates its own recharge account view model, binds the page to it, and shows a
 * localized title.
 */
using QuareLix.Utils;
using QuareLix.ViewModel;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RechargeUserServiceInfoPageMobile : BaseContentPage
	{
		/// <summary>
		/// Uses `as`, so this is null if `_viewModel` holds another type.
		/// </summary>
		RechargeUserAccountInfoMobViewModel mViewModelCasted => _viewModel as RechargeUserAccountInfoMobViewModel;

		public RechargeUserServiceInfoPageMobile() : base(null, false)
		{
			InitializeComponent();

			_viewModel = new RechargeUserAccountInfoMobViewModel();
			// Assigned after `_viewModel` is created, so bindings resolve against this instance.
			BindingContext = _viewModel;

			// The title text comes from the `Str.PageRechargeUnavailableTitle` wording key.
			Title = WordingExtension.Value(Str.PageRechargeUnavailableTitle);
		}
	}
}
