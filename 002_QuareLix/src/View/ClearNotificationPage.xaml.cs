/*
 * Builds the XAML layout, binds it to a new ClearNotificationViewModel with the navigation bar
 * turned off, then applies the page colors; the base page's built-in throbber is disabled.
 */
using QuareLix.Controls;
using QuareLix.ViewModel;
using Plugin.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClearNotificationPage : BaseContentPage
    {
        protected override bool UsesBuiltInThrobber { get { return false; } }

        public ClearNotificationPage() : base(null, false)
        {
            InitializeComponent();

            _viewModel = new ClearNotificationViewModel();
            // The XAML's bindings resolve against this view model once it is set.
            BindingContext = _viewModel;
            _viewModel.HasNavBar = false;

            SetPageColors();
        }
    }
}
