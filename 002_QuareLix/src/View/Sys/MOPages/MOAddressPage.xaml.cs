/*
 * Builds the user address and profile page by picking a view model that matches the active user's
 * type and binding the page to it. The constructor runs the XAML setup first, then the view model
 * selection, then the title and colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.Controls;
using QuareLix.DataModel.UserLayer;
using QuareLix.ViewModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Mob;

namespace QuareLix.View.Sys.MOPages
{
    /// <summary>
    /// stranka s profilovymi udajmi a adresami pouzivatela
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOAddressPage : BaseContentPage
    {

        #region constructor ------------------------------------------------

        /// <summary>
        /// Konstruktor triedy MOAddressPage
        /// </summary>
        public MOAddressPage() : base(null, false)
        {
            InitializeComponent();

            //jedinecny identifikator v GA
            GaViewName = "Adresy";

            InitViewModel();
            Title = WordingExtension.Value(Str.PageAddressesTitle);

            SetPageColors();
        }
        #endregion


        #region private methods ------------------------------------------------

        /// <summary>
        /// Metoda inicializuje ViewModel
        /// </summary>
        void InitViewModel()
        {
            User user = _userManager.ActiveUser;
            // With no active user, no view model is created and BindingContext stays unset, so the
            // page's bindings have no source.
            if(user == null)
            {
                return;
            }
            
            // Only FIX users get the fixed variant. Every other user type falls through to the
            // mobile view model.
            if (user.mUserType == UserType.FIX)
            {
                _viewModel = new AddressesFixViewModel();
            }
            else
            {
                _viewModel = new AddressesMobViewModel();
            }

            // BindingContext is assigned only after a view model is chosen, so the bindings
            // resolve against that instance.
            BindingContext = _viewModel;
    }

    #endregion
}
}
