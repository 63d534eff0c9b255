/*
 * Splash screen page that creates its own SplashViewModel, binds the page to it, turns off the
 * navigation bar and applies page colors, with the base page's built-in throbber switched off.
 */
using System.Diagnostics.CodeAnalysis;
using QuareLix.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View
{
    /// <summary>
    /// Splash Page
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SplashPage : BaseContentPage
    {
        #region OVERRIDE
        /// <summary>
        /// Returning false opts this page out of the base page's built-in throbber.
        /// </summary>
        protected override bool UsesBuiltInThrobber
        {
            get
            {
                return false;
            }
        }
        #endregion


        public SplashPage()
            : base(null, false)
        {
            InitializeComponent();

            // The view model is created before binding so the page and the base field share one
            // instance.
            this._viewModel = new SplashViewModel();
            this.BindingContext = this._viewModel;
            this._viewModel.HasNavBar = false;

            // Colors are applied last, after the view model is bound and configured.
            this.SetPageColors();
        }
    }
}
