/*
 * Code-behind for a settings page that creates its view model, binds the page to it, sets a
 * localized title with a capitalized first letter, then applies the page colors.
 */
using QuareLix.ViewModel.System.MOPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys.MOPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOLockPageSettings : BaseContentPage
	{
		/// <summary>
		/// Uses "as", so this yields null rather than throwing if _viewModel holds another type.
		/// </summary>
		MOLockPageSettingsViewModel _viewModelCasted => _viewModel as MOLockPageSettingsViewModel;

		public MOLockPageSettings() : base(null, false)
		{
			InitializeComponent ();
			GaViewName = "ekran blokady ustawienia";

			_viewModel = new MOLockPageSettingsViewModel();
			BindingContext = _viewModel;
			Title = Utils.StringUtil.FirstLetterToUpper (WordingExtension.Value (Str.vMPSGoToLockPageSettingsText));

			SetPageColors ();
		}
	}
}
