/*
 * Builds a Xamarin.Forms page bound to a new PaymentCommonViewModel, then sets its GaViewName,
 * localized title and page colours.
 */
using QuareLix.Controls;
using QuareLix.ViewModel.CommonModel.Payments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.CommonPages.Payments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentInvoicesCommonPage : BaseContentPage
    {
        /// <summary>
        /// Yields null if _viewModel holds any other type, because it uses as rather than a cast.
        /// </summary>
        private PaymentCommonViewModel _viewModelCasted => _viewModel as PaymentCommonViewModel;

        #region Constructors

        public PaymentInvoicesCommonPage() : base()
        {
            Init(new PaymentCommonViewModel());
        }

        #endregion

        #region Private methods

        private void Init(PaymentCommonViewModel viewModel)
        {
            // Runs first so the XAML-defined elements exist before the binding context and colours
            // are applied.
            InitializeComponent();

            GaViewName = "Wybór sposoby płatności";

            _viewModel = viewModel;
            BindingContext = _viewModel;
            Title = Str.PageInvoicesTitle.Value();

            SetPageColors();
        }

        #endregion
    }
}
