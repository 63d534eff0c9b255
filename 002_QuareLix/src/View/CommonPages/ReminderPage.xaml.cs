/*
 * Builds a compiled-XAML reminder page, binds it to a new ReminderViewModel, sets a localized
 * title and applies the page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.ViewModel.CommonModel;

namespace QuareLix.View.CommonPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReminderPage : BaseContentPage
    {
        /// <summary>
        /// The `as` cast yields null whenever `_viewModel` holds anything other than a
        /// ReminderViewModel.
        /// </summary>
        private ReminderViewModel _viewModelCasted { get => _viewModel as ReminderViewModel; }

        public ReminderPage() : base()
        {
            InitializeComponent();

            _viewModel = new ReminderViewModel();
            BindingContext = _viewModel;

            Title = Str.PagePaymentReminderTitle.Value();

            SetPageColors();
        }
    }
}
