/*
 * Shows the HoD test result page: the constructor creates and binds its view model, sets the title
 * and colors, and the back button returns to the HoD main screen.
 */
using QuareLix.ViewModel.Fix;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Fix
{
	/// <summary>
    /// View of HoDServiceStatus page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HoDServiceStatusPageFix : BaseFixContentPage
    {
        HoDServiceStatusPageFixViewModel mViewModelCasted
        {
            // Yields null if the base view model is not this type.
            get { return _viewModel as HoDServiceStatusPageFixViewModel; }
        }

        public HoDServiceStatusPageFix() : base()
        {
            InitializeComponent();

            GaViewName = "Wyniki pomiaru";

            _viewModel = new HoDServiceStatusPageFixViewModel();
            
            // The view model is assigned first so the bindings get a non-null context.
            BindingContext = _viewModel;

            Title = Str.PageHodTestResultTitle.Value();

            SetPageColors();
        }

        /// <summary>
        /// Navigate back on back buttons press
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            App.ShowMainScreen<HoDPageFix>();

            // Returning true marks the press as handled, so the default back navigation does not
            // also run.
            return true;
        }
	}
}
