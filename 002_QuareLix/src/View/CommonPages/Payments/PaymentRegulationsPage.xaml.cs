/*
 * Sets up the payment regulations page: it loads the XAML, creates and binds a
 * PaymentRegulationsViewModel, sets its GaViewName and localized title, then applies page colors.
 */
using QuareLix.ViewModel.CommonModel.Payments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.CommonPages.Payments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentRegulationsPage : BaseContentPage
    {
        /// <summary>
        /// Evaluates to null whenever _viewModel is not a PaymentRegulationsViewModel.
        /// </summary>
        PaymentRegulationsViewModel _viewModelCasted => _viewModel as PaymentRegulationsViewModel;

        public PaymentRegulationsPage() : base(null)
        {
            InitializeComponent();

            GaViewName = "Regulamin płatności";

            _viewModel = new PaymentRegulationsViewModel();

            // Must follow the assignment above, or bindings would see the earlier null view model.
            BindingContext = _viewModel;

            Title = Str.PaymentRegulationTitle.Value();

            SetPageColors();
        }
    }
}
