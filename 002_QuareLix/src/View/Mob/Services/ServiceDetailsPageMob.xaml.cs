/*
 * Builds the service-details page: it loads its XAML, sets a localized title, creates and binds a
 * view model that receives the page itself, then applies page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.Mob.Services;

namespace QuareLix.View.Mob.Services
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class ServiceDetailsPageMob : BaseContentPage
	{
		public StackLayout ParamPanel { get { return vParamPanel;} set { vParamPanel = value;} }

		public ServiceDetailsPageMob ()
            : base(null, false)
		{
			InitializeComponent ();

            this.Title = Str.vServiceDetailsTitleText.Value();

            // This runs after InitializeComponent, so named XAML elements such as vParamPanel
            // already exist when the view model receives the page.
            _viewModel = new ServiceDetailsPageMobViewModel(this);
			BindingContext = _viewModel;

			SetPageColors();
		}
	}
}
