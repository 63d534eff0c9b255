/*
 * Builds the mobile page for bank transfer payment data, binding it to a new view model and
 * setting a localized title.
 */
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvoiceBankTransferInfoPageMobile : BaseContentPage
    {
        /// <summary>
        /// Typed view of the inherited _viewModel; the as cast yields null if another type is
        /// stored.
        /// </summary>
        private InvoicesMobBankTransferInfoViewModel _viewModelCasted => _viewModel as InvoicesMobBankTransferInfoViewModel;

        //*****************
        // Constructor
        //*****************

        public InvoiceBankTransferInfoPageMobile() : base()
        {
            InitializeComponent();

            _viewModel = new InvoicesMobBankTransferInfoViewModel();
            // Bindings resolve against the instance created just above.
            BindingContext = _viewModel;

            Title = WordingExtension.Value(Str.vPaymentDataPageTitleText);

            SetPageColors();
        }
    }
}
