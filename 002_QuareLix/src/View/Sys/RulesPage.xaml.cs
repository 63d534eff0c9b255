/*
 * Builds the rules page by loading its XAML, binding a new RulesPageViewModel as its binding
 * context, setting a localized title and applying the page colors.
 */
using QuareLix.ViewModel.System;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RulesPage : BaseContentPage
    {
        #region CONSTRUCTORS

        public RulesPage() : base(null, false)
        {
            this.InitializeComponent();

            GaViewName = "Regulaminy";

            _viewModel = new RulesPageViewModel();
            this.BindingContext = _viewModel;

            // The title comes from the localized strings, with its first letter raised to upper
            // case.
            this.Title = Str.vRPTitleText.Value().FirstLetterToUpper();

            this.SetPageColors();
        }

        #endregion
    }
}
