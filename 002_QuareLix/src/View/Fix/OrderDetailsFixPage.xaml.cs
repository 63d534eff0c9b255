/*
 * Builds the order-details page by loading its compiled XAML, binding a new
 * OrderDetailsFixViewModel, and setting a capitalized localized title and the page colors.
 */
using QuareLix.Controls;
using QuareLix.Utils;
using QuareLix.ViewModel.Fix;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Fix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderDetailsFixPage : BaseContentPage
    {
        public OrderDetailsFixPage() : base(null, false)
        {
            InitializeComponent();
            _viewModel = new OrderDetailsFixViewModel();
            // Bindings declared in the XAML resolve against this view model.
            BindingContext = _viewModel;
            Title = StringUtil.FirstLetterToUpper(Str.vOrderDetailTitle.Value());
            SetPageColors();
        }
    }
}
