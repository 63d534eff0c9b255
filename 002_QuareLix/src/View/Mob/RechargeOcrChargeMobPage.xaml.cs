/*
 * Sets up the mobile recharge page: the constructor builds the XAML-defined controls, creates a
 * RechargeOcrChargeMobViewModel, binds the page to it and sets the localized title.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using QuareLix.ViewModel;
using QuareLix.ViewModel.Mob;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using QuareLix.Controls;
using System.CodeDom.Compiler;


namespace QuareLix.View.Mob
{	
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class RechargeOcrChargeMobPage
	{
        /// <summary>
        /// Typed view of _viewModel; the "as" cast yields null if it holds another type.
        /// </summary>
        private RechargeOcrChargeMobViewModel _viewModelCasted
        {
            get
            {
                return _viewModel as RechargeOcrChargeMobViewModel;
            }
        }

		public RechargeOcrChargeMobPage ()
		{
            this.InitializeComponent();
            _viewModel = new RechargeOcrChargeMobViewModel();
            // Assigned after _viewModel is created so XAML bindings resolve against that instance.
            BindingContext = _viewModel;
            Title = Str.MenuPageItemMobileRecharges.Value();
        }
	}
}
