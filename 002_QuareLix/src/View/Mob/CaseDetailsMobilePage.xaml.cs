/*
 * Sets up a mobile case-details page by loading its XAML layout, binding a new view model, setting
 * a capitalized title and applying page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.ViewModel.Mob;
using QuareLix.Utils;

namespace QuareLix.View.Mob
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class CaseDetailsMobilePage : BaseContentPage
	{
		public CaseDetailsMobilePage () : base(null, false)
		{
			InitializeComponent ();

			_viewModel = new CaseDetailsMobileViewModel ();
			// Bindings declared in the XAML resolve against this view model from here on.
			BindingContext = _viewModel;

			Title = StringUtil.FirstLetterToUpper(Str.vCasetTitleDetailText.Value());

			SetPageColors ();
		}
	}
}
