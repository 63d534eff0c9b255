/*
 * Mobile page that builds its own view model, sets it as the binding context, and applies a
 * localized title and page colors.
 */
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.Mob;
using QuareLix.Controls;

namespace QuareLix.View.Mob
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LockServicesPageMobile : BaseContentPage
    {
        /// <summary>
        /// View model z automatycznym Castem
        /// </summary>
        private LockServicesMobViewModel mViewModelCasted => _viewModel as LockServicesMobViewModel;

        public LockServicesPageMobile() : base(null, false)
        {
            InitializeComponent();
            GaViewName = "Blokada windykacyjna";
            // Stored in _viewModel so mViewModelCasted can return it as LockServicesMobViewModel;
            // any other type there would make that property null.
            _viewModel = new LockServicesMobViewModel();
            BindingContext = _viewModel;
            Title = Str.MobileServicesLockDeclarationTitle.Value().FirstLetterToUpper();
            SetPageColors();
        }
    }
}
