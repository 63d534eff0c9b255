/*
 * Xamarin.Forms page that creates its own invoice details view model, stores it in the inherited
 * _viewModel field, binds to it and sets a localized title.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.CommonPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvoiceMagnumMobileDetailsPage : BaseContentPage
    {
        /// <summary>
        /// Yields null whenever _viewModel holds another type, because the as cast does not throw.
        /// </summary>
        private ViewModel.CommonModel.InvoiceMagnumMobileDetailsViewModel mViewModelCasted
        {
            get
            {
                return _viewModel as ViewModel.CommonModel.InvoiceMagnumMobileDetailsViewModel;
            }
        }

        public InvoiceMagnumMobileDetailsPage() : base(null, false)
        {
            InitializeComponent();
            _viewModel = new ViewModel.CommonModel.InvoiceMagnumMobileDetailsViewModel();
            // XAML bindings from InitializeComponent resolve against this view model once it
            // becomes the BindingContext.
            BindingContext = _viewModel;
            Title = Str.PageInvoiceMagnumMobileDetailsTitle.Value();
		}
    }
}
