/*
 * Creates a page bound to a new ServicesCategoryViewModel and gives that view model a callback for
 * changing the page title.
 */
using QuareLix.ViewModel.Mob.Services;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.Services
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServicesCategoryPage : BaseContentPage
    {
        public ServicesCategoryPage() : base(null, false)
        {
            InitializeComponent();

            _viewModel = new ServicesCategoryViewModel();
            BindingContext = _viewModel;

            SetPageColors();

            (_viewModel as ServicesCategoryViewModel).SetPageTitle = (title) =>
            {
                // Applies whatever title the view model passes to this callback.
                Title = title;
            };
        }
    }
}
