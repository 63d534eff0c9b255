/*
 * Builds a page that creates and binds its own view model, sets its title and colors, and sends
 * the back button to the main screen instead of popping the page.
 */
using QuareLix.Controls;
using QuareLix.Navigation.Bundle;
using QuareLix.ViewModel.Fix;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Fix
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HoDServiceOfferResultPageFix : BaseFixContentPage
	{
        /// <summary>
        /// Yields null if _viewModel holds some other type.
        /// </summary>
        HoDServiceOfferResultPageFixViewModel mViewModelCasted
        {
            get { return _viewModel as HoDServiceOfferResultPageFixViewModel; }
        }

		public HoDServiceOfferResultPageFix () : base (null, false)
		{
			InitializeComponent ();

            _viewModel = new HoDServiceOfferResultPageFixViewModel();
			BindingContext = _viewModel;

			Title = Str.PageHodOfferResultTitle.Value ();

            SetPageColors ();
        }

        protected override bool OnBackButtonPressed()
        {
            App.ShowMainScreen<HoDPageFix>();
            // Returning true stops the default back navigation.
            return true;
        }
    }
}
