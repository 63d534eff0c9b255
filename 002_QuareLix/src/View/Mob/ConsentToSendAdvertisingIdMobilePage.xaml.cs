/*
 * Builds a Xamarin.Forms page whose constructor loads its compiled XAML views, binds a new consent
 * view model, clears that model's nav bar flag, then applies page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix;
using QuareLix.Controls;

namespace QuareLix.View.Mob
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConsentToSendAdvertisingIdMobilePage : BaseContentPage
	{
        #region views
        /// <summary>
        /// Yields null if _viewModel holds any other type, because the cast uses "as".
        /// </summary>
        private QuareLix.ViewModel.Mob.ConsentToSendAdvertisingIdViewModel _viewModelCasted { get { return _viewModel as QuareLix.ViewModel.Mob.ConsentToSendAdvertisingIdViewModel;}}
        #endregion

        #region constructor
        public ConsentToSendAdvertisingIdMobilePage() : base()
        {
            InitializeComponent ();

            _viewModel = new QuareLix.ViewModel.Mob.ConsentToSendAdvertisingIdViewModel();
            BindingContext = _viewModel;
            _viewModel.HasNavBar = false;
            
            SetPageColors();
        }

        #endregion

    }
}
