/*
 * Sets up the card payment page: loads its compiled XAML, binds it to a new
 * CardPaymentCommonViewModel, sets a localized title and applies page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls;
using QuareLix.ViewModel.CommonModel.Payments;

namespace QuareLix.View.CommonPages.Payments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardCommonPage : BaseContentPage
    {
        public CardCommonPage() : base(null, true)
        {
            InitializeComponent();

            GaViewName = "Płatność Kartą";
            _viewModel = new CardPaymentCommonViewModel();
            // Bindings declared in the XAML resolve against this same view model instance.
            BindingContext = _viewModel;
            Title = Str.PageCardPaymentTitle.Value();

            SetPageColors();
        }
    }
}
