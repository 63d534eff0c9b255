/*
 * Shows an account code entry page bound to a new AccountCodePageViewModel. Prepare can mark the
 * code field as failed with a message from the bundle, and completing the field runs the view
 * model's AuthCommand.
 */
using QuareLix.Controls;
using QuareLix.Navigation.Bundle;
using QuareLix.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountCodePage : BaseContentPage
    {

        public AccountCodePage() : base(null, true)
        {
            InitializeComponent();
            this.GaViewName = "wymagana autoryzacja";

            _viewModel = new AccountCodePageViewModel();
            this.BindingContext = _viewModel;
            this.Title = Str.vAccountCodeTileTitleText.Value();
            SetPageColors();
        }

        public override ToolbarStyle GetToolbarStyle()
        {
            return ToolbarStyle.Transparent;
        }


        public override void Prepare(NavigationBundle bundle)
        {
            base.Prepare(bundle);
            // Any bundle that is not an AccountCodeBundle, null included, gets only the base
            // preparation.
            if (!(bundle is AccountCodeBundle xbundle))
                return;
             
            // An empty message leaves the field as it was.
            if (!String.IsNullOrEmpty(xbundle.Message) )
            {
                vACTCodeTextBox.Status = InputStatus.ValidationNegative;
                vACTCodeTextBox.InfoMessage = xbundle.Message;
                vACTCodeTextBox.InfoType = MessageType.Error;
            }
        }


        /// <summary>
        /// The null-conditional cast skips the command if _viewModel is not an
        /// AccountCodePageViewModel.
        /// </summary>
        private void OnAccountCodeCompleted(object sender, EventArgs e)
        {
            (_viewModel as AccountCodePageViewModel)?.AuthCommand.Execute(null);

        }

    }
}
