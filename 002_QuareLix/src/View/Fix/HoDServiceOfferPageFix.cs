/*
 * Xamarin.Forms page that creates and binds its own view model, takes its title from a wording
 * lookup, and on a back press stops the view model's test and shows HoDPageFix.
 */
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel;
using QuareLix.ViewModel.Fix;

namespace QuareLix.View.Fix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HoDServiceOfferPageFix : BaseFixContentPage
    {
        #region private methods

        /// <summary>
        /// The "as" cast yields null if _viewModel is not this page's view model type.
        /// </summary>
        private HoDServiceOfferPageFixViewModel mViewModelCasted => _viewModel as HoDServiceOfferPageFixViewModel;

        #endregion

        #region constructor

        public HoDServiceOfferPageFix() : base(null, false)
        {
            InitializeComponent();
            GaViewName = "Pytanie o prekwalifikację";
            _viewModel = new HoDServiceOfferPageFixViewModel
            {
            };
            // Bindings declared in XAML resolve against this view model.
            BindingContext = _viewModel;
            Title = WordingExtension.Value(Str.PageHodOfferTitle);

            SetPageColors();
        }

        #endregion

        #region public methods
        protected override bool OnBackButtonPressed()
        {
            mViewModelCasted.StopTest();
            App.ShowMainScreen<HoDPageFix>();
            // Returning true marks the back press as handled, so the default back navigation does
            // not also run.
            return true;
        }
        #endregion
    }
}
