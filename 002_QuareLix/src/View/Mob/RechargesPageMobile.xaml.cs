/*
 * Builds the mobile recharges page by creating its view model, binding it as the page's data
 * source, and setting the localized title and page colors.
 */
using QuareLix.Services;
using QuareLix.View.MOTemplates;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RechargesPageMobile : MOMainPage
	{
		/// <summary>
		/// Typed view of the base class's view model, which is null if that model is not a
		/// RechargesMobViewModel.
		/// </summary>
		private RechargesMobViewModel mViewModelCasted { get { return _viewModel as RechargesMobViewModel;  } }

		public RechargesPageMobile() : base(null, true)
		{

			InitializeComponent();

			GaViewName = "doładowania";

			// Assigned before BindingContext so the bindings resolve against this model.
			_viewModel = new RechargesMobViewModel();
			BindingContext = _viewModel;

			Title = Str.MenuPageItemMobileRecharges.Value();
			SetPageColors();
		}
	}
}
