/*
 * Sets up the mobile recharge history screen: the constructor loads the XAML, sets an analytics
 * view name, creates the view model and binds the page to it, then applies the localized title and
 * page colors.
 */
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RechargeUserHistoryMobPage : BaseContentPage
    {
        #region Properties, Indexers

        /// <summary>
        /// Uses an "as" cast, so it yields null if _viewModel holds any other type.
        /// </summary>
        private RechargeUserHistoryMobViewModel mViewModelCasted
        {
            get { return _viewModel as RechargeUserHistoryMobViewModel; }
        }

        #endregion Properties, Indexers

        #region Constructors 

        public RechargeUserHistoryMobPage() : base(null, false)
        {
            InitializeComponent();
            GaViewName = "Historia doładowań";

            _viewModel = new RechargeUserHistoryMobViewModel();
            BindingContext = _viewModel;
            Title = Str.RechargeHistoryPageTitle.Value();

            SetPageColors();
        }

        #endregion Constructors 
    }
}
