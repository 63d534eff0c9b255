/*
 * Sets up the licenses screen: once the XAML is loaded, it creates and binds its view model, sets
 * a localized title and applies the page colours.
 */
using Xamarin.Forms;
using QuareLix.ViewModel.System;

namespace QuareLix.View.Sys
{
    public partial class LicensesPage : BaseContentPage
    {
        LicensesPageViewModel _viewModelCasted
        {
            // The as cast yields null instead of throwing when the stored view model is of another
            // type.
            get { return _viewModel as LicensesPageViewModel; }
        }

        public LicensesPage() : base()
        {
            InitializeComponent ();

            _viewModel = new LicensesPageViewModel();
            BindingContext = _viewModel;
            Title = WordingExtension.Value(Str.vLPTitleText);
            SetPageColors();
        }
    }
}
