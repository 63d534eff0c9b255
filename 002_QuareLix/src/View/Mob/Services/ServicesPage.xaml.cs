/*
 * Mobile services page that loads its XAML, creates and binds a ServicesViewModel, sets its view
 * name and title, then applies the page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.Mob.Services;
using QuareLix.View.MOTemplates;

namespace QuareLix.View.Mob.Services
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServicesPage : MOMainPage
    {
        /// <summary>
        /// Uses "as", so this yields null whenever _viewModel holds any other type.
        /// </summary>
        ServicesViewModel _viewModelCasted => _viewModel as ServicesViewModel;

        public ServicesPage() : base(null, true)
        {
            InitializeComponent();

            GaViewName = "usługi";
            _viewModel = new ServicesViewModel();
            BindingContext = _viewModel;
            Title = Str.MenuPageItemMobileServices.Value();

            SetPageColors();
        }
    }
}
