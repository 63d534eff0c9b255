/*
 * Page code-behind that creates and binds its own view model, then on back press stops the test
 * and shows the HoD main screen instead of default navigation.
 */
using QuareLix.Navigation.Bundle;
using QuareLix.ViewModel.Fix;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Fix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HoDServiceTestPageFix : BaseFixContentPage
    {
        private HoDServiceTestPageFixViewModel mViewModelCasted => _viewModel as HoDServiceTestPageFixViewModel;

        public HoDServiceTestPageFix() : base(null)
        {
            InitializeComponent();
            GaViewName = "Pomiar usługi";

            _viewModel = new HoDServiceTestPageFixViewModel();
            BindingContext = _viewModel;

            Title = Str.PageHodTestTitle.Value();

            SetPageColors();
        }

        protected override bool OnBackButtonPressed()
        {
            mViewModelCasted.StopTest();

            App.ShowMainScreen<HoDPageFix>();

            // Returning true marks the back press as handled, so the default back navigation does
            // not also run.
            return true;
        }
    }
}
