/*
 * Page that lists damage service tiles and hands a tapped tile or selected list item to its view
 * model. The constructor creates that view model and binds the page to it, and both handlers reach
 * it through mViewModelCasted.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.View.MOTemplates;


namespace QuareLix.View.Fix
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HoDPageFix : MOMainPage
	{
		private async void Handle_Tapped(object sender, EventArgs e)
		{
			// The tapped view's binding context is passed on, or null if it is not a tile.
			await mViewModelCasted.DamageServiceItemSelection((sender as Xamarin.Forms.View).BindingContext as Tiles.TileDamageService);
		}

		private ViewModel.Fix.HodFixViewModel mViewModelCasted {
			// Yields null if _viewModel is another type.
			get { return _viewModel as ViewModel.Fix.HodFixViewModel; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HoDPageFix"/> class.
		/// </summary>
		public HoDPageFix() : base(null, true)
		{
			InitializeComponent();

			GaViewName = "uszkodzenie";

			_viewModel = new ViewModel.Fix.HodFixViewModel();
			BindingContext = _viewModel;

			Title = Str.PageHodMainTitle.Value();

			SetPageColors();
		}

		async void xList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// A cleared selection raises this event with null, which is ignored.
			if (e.SelectedItem == null)
			{
				return;
			}

			await mViewModelCasted.DamageServiceItemSelection(e.SelectedItem as Tiles.TileDamageService);
		}
	}
}
