/*
 * Builds the page from compiled XAML, sets GaViewName, creates and binds its own view model, then
 * applies a localized title and page colors.
 */
using QuareLix.ViewModel.Mob.Ode;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.Ode
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OdeAssentsWithIncentivePage : BaseContentPage
	{
		/// <summary>
		/// Null if _viewModel isn't this type.
		/// </summary>
		OdeAssentsWithIncentiveViewModel _viewModelCasted => _viewModel as OdeAssentsWithIncentiveViewModel;

		public OdeAssentsWithIncentivePage() : base(null, true)
		{
			InitializeComponent();
			GaViewName = "Oferty - pierwsze wejście";

			_viewModel = new OdeAssentsWithIncentiveViewModel();
			BindingContext = _viewModel;
			Title = WordingExtension.Value(Str.vAssentsPMTitleText);
			SetPageColors();
		}
	}
}
