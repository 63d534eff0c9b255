/*
 * Loads the accounts page from XAML, then reuses the view model already bound to the embedded
 * xAccountsView as the page's own binding context.
 */
using QuareLix.ViewModel.System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOAccountsPage : BaseContentPage
    {           
        protected override bool UsesBuiltInThrobber { get { return false; } }

        public MOAccountsPage() : base(null, false)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            // Must run first, because xAccountsView and its binding context exist only after the
            // XAML loads.
            this.InitializeComponent();

            this.Title = Str.vLPAccounts.Value();

            this.SetPageColors();

            this._viewModel = xAccountsView.BindingContext as MOAccountsViewModel;
            _viewModel.HasNavBar = true;

            // The page and the child view now share one view model instance.
            this.BindingContext = _viewModel; 
        }
    }
}
