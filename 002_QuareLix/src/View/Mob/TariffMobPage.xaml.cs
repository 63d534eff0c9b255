/*
 * Xamarin.Forms page that loads its XAML, creates and binds its view-model, then sets a
 * capitalized, localized title and the page colors.
 */
using QuareLix.Utils;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TariffMobPage : BaseContentPage
    {
        private TariffMobViewModel _viewModelCasted
        {
            get
            {
                // The as-cast yields null when _viewModel holds anything other than a
                // TariffMobViewModel.
                return _viewModel as TariffMobViewModel;
            }
        }

        public TariffMobPage() : base(null, false)
        {
            InitializeComponent();

            GaViewName = "O taryfie";

            _viewModel = new TariffMobViewModel();
            // Bindings read this context, so it is set only after _viewModel exists.
            BindingContext = _viewModel;

            Title = StringUtil.FirstLetterToUpper(Str.vMTPTitleText.Value());

            SetPageColors();
        }
    }
}
