/*
 * Builds a page bound to a new BlackoutPageViewModel, gives that view model a callback for setting
 * the page title, then applies the page colors and reports a transparent toolbar.
 */
using QuareLix.Controls;
using QuareLix.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlackoutPage : BaseContentPage
    {
        /// <summary>
        /// Yields null if _viewModel is not a BlackoutPageViewModel.
        /// </summary>
        BlackoutPageViewModel _viewModelCasted => _viewModel as BlackoutPageViewModel;

        public BlackoutPage() : base(null, false)
        {
            InitializeComponent();

            _viewModel = new BlackoutPageViewModel();
            BindingContext = _viewModel;

            // Must follow the assignment above, or the cast yields null.
            _viewModelCasted.SetTitleAction = (lTitle) =>
            {
                Title = lTitle;
            };

            SetPageColors();
        }

        public override ToolbarStyle GetToolbarStyle()
        {
            return ToolbarStyle.Transparent;
        }
    }
}
