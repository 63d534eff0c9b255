/*
 * Shows invoice details with a view model chosen from the active user and the navigation bundle.
 * Prepare picks one of three view models and builds the page around it before calling the base
 * Prepare with the same bundle.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Navigation.Bundle;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Mob;
using QuareLix.Controls;
using QuareLix.ViewModel.Magnum;

namespace QuareLix.View.CommonPages {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvoiceDetailsPage : BaseContentPage {

        /// <summary>
        /// Yields null when the current view model is not an InvoiceDetailsCommonViewModel, because
        /// of the as cast.
        /// </summary>
        private InvoiceDetailsCommonViewModel _viewModelCasted => _viewModel as InvoiceDetailsCommonViewModel;

        public InvoiceDetailsPage() : base(null, false) {
        }

        public override void Prepare(NavigationBundle bundle) {
            InvoiceDetailsBundle invoiceDetailsBundle = bundle as InvoiceDetailsBundle;
            // A missing or differently typed bundle leaves the page without a view model and skips
            // base preparation.
            if (invoiceDetailsBundle == null) {
                return;
            }

            // The user flag outranks bundle content, so the Magnum view model is used even when
            // FixDetails is set.
            if (_userManager.ActiveUser.mIsMagnum) {
                Init(new InvoicesMagnumDetailsViewModel());
            } else {
                // A non-null FixDetails selects the Fix view model; otherwise the Mob one is used.
                if (invoiceDetailsBundle.FixDetails != null) {
                    Init(new InvoicesFixDetailsViewModel());
                } else {
                    Init(new InvoicesMobDetailsViewModel());
                }
            }

            base.Prepare(bundle);
        }

        /// <summary>
        /// Loads the XAML first, then sets the view model as binding context before the title and
        /// colors.
        /// </summary>
        private void Init(InvoiceDetailsCommonViewModel model) {

            InitializeComponent();
            GaViewName = "Szczegóły płatności";
            _viewModel = model;
            BindingContext = _viewModel;
            Title = Str.PageInvoiceDetailsTitle.Value();
            SetPageColors();
        }
    }
}
