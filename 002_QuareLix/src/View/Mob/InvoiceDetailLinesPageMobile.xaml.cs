/*
 * Mobile page for invoice detail lines: the constructor loads the compiled XAML, creates and binds
 * its own view model, then sets the localized title and page colors.
 */
using QuareLix.Controls;
using QuareLix.Utils.Selectors;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvoiceDetailLinesPageMobile : BaseContentPage
    {
        public InvoiceDetailLinesPageMobile() : base(null, false)
        {
            InitializeComponent();

            GaViewName = "Szczegóły faktury";
            _viewModel = new InvoicesMobDetailLinesViewModel();
            BindingContext = _viewModel;
            Title = Str.PageInvoiceDetailsLinesTitle.Value();
            SetPageColors();
        }

        /// <summary>
        /// Casts the inherited view model with as, so it yields null rather than throwing if
        /// _viewModel holds another type.
        /// </summary>
        private InvoicesMobDetailLinesViewModel mViewModelCasted
        {
            get { return _viewModel as InvoicesMobDetailLinesViewModel; }
        }
    }
}
