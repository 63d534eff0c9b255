/*
 * Builds the security page by binding a new MOMorePageSecurityViewModel, setting a view name and a
 * localized title, and applying page colors.
 */
using QuareLix.ViewModel.System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls;

using QuareLix.ViewModel.System.MOPages;
using QuareLix.View.MOTemplates;

namespace QuareLix.View.Sys.MOPages
{
    /// <summary>
    /// Page Security
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOMorePageSecurity : MOMainPage
    {
        public MOMorePageSecurity() : base(null, true)
        {
            InitializeComponent();

            GaViewName = "uprawnienia";

            _viewModel = new MOMorePageSecurityViewModel();
            // The instance kept in _viewModel is also the BindingContext, so code and bindings
            // share one state.
            BindingContext = _viewModel;

            Title = WordingExtension.Value(Str.MenuPageItemSecurity);

            SetPageColors();
        }
    }
}
