/*
 * Mobile packages page that creates its own PackagesMobViewModel, binds it as the page context,
 * and sets its analytics name, localized title and colors.
 */
#region Packages


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.ViewModel.Mob;
using QuareLix.View.MOTemplates;

#endregion

namespace QuareLix.View.Mob
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PackagesPageMobile : MOMainPage
	{
		#region Private Properties

		/// <summary>
		/// Yields null rather than throwing when _viewModel is not a PackagesMobViewModel.
		/// </summary>
		private PackagesMobViewModel mViewModelCasted { get { return _viewModel as PackagesMobViewModel; } }

		#endregion


		#region Ctor

		public PackagesPageMobile()
			: base (null, true)
		{
			InitializeComponent();

			this.GaViewName = "Pakiety";

			// Set before BindingContext so the bindings use the same instance that
			// mViewModelCasted returns.
			_viewModel = new PackagesMobViewModel();
			this.BindingContext = _viewModel;
			this.Title = WordingExtension.Value(Str.MenuPageItemMobilePackages);

			SetPageColors();
		}

		#endregion
	}
}
