using QuareLix.ViewModel.Mob.Services;
using Xamarin.Forms.Xaml;
using RadioButton = QuareLix.Controls.RadioButton;

namespace QuareLix.View.Mob.Services
{
    /// <summary>
    /// The piggy-bank page: the saved amount, the sum to move and the bonus variant to move it to.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoneyBoxPage : BaseContentPage
    {
        MoneyBoxViewModel _viewModelCasted => _viewModel as MoneyBoxViewModel;

        public MoneyBoxPage() : base()
        {
            InitializeComponent();
            _viewModel = new MoneyBoxViewModel();
            BindingContext = _viewModel;
            _viewModelCasted.RadioGroup.Add(MoneyStateType.MainBonus, MainRadio, MainRow);
            _viewModelCasted.RadioGroup.Add(MoneyStateType.PromoOrange, PromoOrangeRadio, PromoOrangeRow);
            _viewModelCasted.RadioGroup.Add(MoneyStateType.PromAll, PromoAllRadio, PromoAllRow);
            SetPageColors();
        }
    }
}
