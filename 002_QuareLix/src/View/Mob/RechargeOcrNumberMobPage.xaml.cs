/*
 * Xamarin.Forms page that builds its XAML, attaches a new RechargeOcrNumberMobViewModel as binding
 * context, and takes its title from Str.MenuPageItemMobileRecharges.
 */
using QuareLix.Controls;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RechargeOcrNumberMobPage : BaseContentPage
    {
        /// <summary>
        /// The as cast yields null rather than throwing if _viewModel holds any other type.
        /// </summary>
        RechargeOcrNumberMobViewModel _viewModelCasted => _viewModel as RechargeOcrNumberMobViewModel;

        public RechargeOcrNumberMobPage()
        {
            InitializeComponent();

            _viewModel = new RechargeOcrNumberMobViewModel();
            BindingContext = _viewModel;

            Title = Str.MenuPageItemMobileRecharges.Value();
        }
    }
}
