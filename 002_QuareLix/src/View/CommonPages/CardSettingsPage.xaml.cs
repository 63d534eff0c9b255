/*
 * Builds the card payment settings page, picking the Fix or Mob view model from the active user's
 * IsFixPaymentService flag, then binding it and setting title and colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.CommonPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardSettingsPage : BaseContentPage
    {
        public CardSettingsPage() : base()
        {
            GaViewName = "Ustawienia karty";

            if (_userManager.ActiveUser.IsFixPaymentService)
            {
                Init(new QuareLix.ViewModel.Fix.CardSettingsFixViewModel());
            }
            else
            {
                Init(new QuareLix.ViewModel.Mob.CardSettingsMobViewModel());
            }
        }

        private void Init(ViewModel.CommonModel.CardSettingsCommonViewModel viewModel)
        {
            // XAML is loaded first, so its bindings exist before BindingContext is assigned below.
            InitializeComponent();

            _viewModel = viewModel;
            BindingContext = _viewModel;

            Title = Str.PageCardPaymentSettingsTitle.Value();

            SetPageColors();
        }
    }
}
