/*
 * Sets up the tutorial screen: it takes its background colour from an app resource, binds a new
 * view model and clears that view model's navigation bar flag, and unlike the licenses page it
 * sets no title.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.System;

namespace QuareLix.View.Sys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TutorialPage : BaseContentPage
    {
        #region Private Variables

        TutorialPageViewModel _viewModelCasted
        {
            get { return _viewModel as TutorialPageViewModel; }
        }

        #endregion

        public TutorialPage() : base()
        {
            InitializeComponent ();

            // The colour is looked up by the resource key ColorThemeBackground rather than set
            // through SetPageColors.
            this.BackgroundColor = Utils.Common.GetResources<Color>("ColorThemeBackground");

            _viewModel = new TutorialPageViewModel();
            BindingContext = _viewModel;
            // The flag is set on the view model after it has become the binding context.
            _viewModel.HasNavBar = false;
        }
    }
}
