/*
 * Mobile page that creates its installments view model, uses it as the binding context and shows a
 * localized title.
 */
using QuareLix.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.Mob;

namespace QuareLix.View.Mob
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class InvoiceInstallmentsPageMobile: BaseContentPage
  {
    #region CONST

    #endregion
        
    #region INITIALIZATION

    public InvoiceInstallmentsPageMobile()
            : base(null, false)
    {
      InitializeComponent();
            
      GaViewName = "Szczegóły rat";

      // The view model is created after InitializeComponent, so its bindings resolve once it
      // becomes BindingContext.
      _viewModel = new InvoicesMobInstallmentsViewModel ();
      BindingContext = _viewModel;

      Title = WordingExtension.Value(Str.PageInvoiceInstallmentsTitle);
    }

        #endregion

        /// <summary>
        /// Returns null, not an exception, if _viewModel holds another type, because "as" does not
        /// throw.
        /// </summary>
        private InvoicesMobInstallmentsViewModel mViewModelCasted => _viewModel as InvoicesMobInstallmentsViewModel;
    }
}
