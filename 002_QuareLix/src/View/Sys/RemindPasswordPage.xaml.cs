/*
 * Drives a stepwise password-recovery screen whose logic sits in RemindPasswordPageViewModel. The
 * constructor creates and binds that view model, then hands it two callbacks: one that replaces
 * the page title and one that removes focus from the login and both password entries. Key-up
 * handlers forward to the view model's async methods. Completed handlers run a step's command only
 * when the view model reports that step as enabled.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.System;
using QuareLix.Controls;

namespace QuareLix.View.Sys {


    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemindPasswordPage : BaseContentPage {

        /// <summary>
        /// Yields null if _viewModel is not a RemindPasswordPageViewModel; the constructor sets it
        /// before any use.
        /// </summary>
        private RemindPasswordPageViewModel _viewModelCasted { get { return _viewModel as RemindPasswordPageViewModel; } }

        public RemindPasswordPage() : base(null, false) {
            InitializeComponent();
            _viewModel = new RemindPasswordPageViewModel();
            BindingContext = _viewModel;
            // Must follow the assignment of _viewModel, because the cast property reads it.
            _viewModelCasted.PageTitles = SetPageTitle;
            _viewModelCasted.UnfocusControls = () => {
                vMyLogin.EntryControl.Unfocus();
                vFirstPasswordBox.EntryControl.Unfocus();
                vSecondPasswordBox.EntryControl.Unfocus();
            };
            SetPageTitle(Str.RemindPasswordPageTitleStep1.Value());
            SetPageColors();
        }

        public override ToolbarStyle GetToolbarStyle() {
            return ToolbarStyle.Transparent;
        }

        /// <summary>
        /// Asynchronn zavol pes View model kontrolu pokud je pole vyplnno telefonnm islem
        /// </summary>
        private async void vRemindPTileNumberBox_KeyUp() {
            await _viewModelCasted.VerifyNumber();
        }

        private async void ThirdStepCodeTextBox_KeyUp() {
            // The SMS code step reuses the same VerifyNumber check as the number box.
            await _viewModelCasted.VerifyNumber();
        }

        /// <summary>
        /// Pokud se event uputn pod vyplnn prvnho pole
        /// Focus dej na textbox 2.
        /// </summary>
        private void FourthStepPasswordTextBox_KeyUp() {
            vSecondPasswordBox.Focus();
        }

        /// <summary>
        /// Vytvo nov heslo
        /// </summary>
        private async void FourthStepRepeatedPasswordTextBox_KeyUp() {
            await _viewModelCasted.CreateNewPassword();
        }

        private async void OnMyLoginCompleted(object sender, System.EventArgs e) {
            // Awaiting an already completed task continues synchronously, so the check below runs
            // at once.
            await System.Threading.Tasks.Task.FromResult(false);
            // Pressing return while this step is disabled does nothing.
            if (_viewModelCasted.IsInsertPasswordEnabled) {
                _viewModelCasted.RemindPTileButtonCommand.Execute(null);
            }
        }

        private void OnThirdStepCodeCompleted(object sender, System.EventArgs e) {
            if (_viewModelCasted.IsInsertSMSCodeEnabled) {
                _viewModelCasted.CheckCodeTileButtonCommand.Execute(null);
            }
        }

        private void OnSecondPasswordBoxCompleted(object sender, System.EventArgs e) {
            if (_viewModelCasted.IsInsertNewPasswordEnabled) {
                _viewModelCasted.FourthStepButtonCommand.Execute(null);
            }
        }

        /// <summary>
        /// Also handed to the view model as PageTitles so each step can set its own title.
        /// </summary>
        private void SetPageTitle(string lNewTitle) {
            base.Title = lNewTitle;
        }
    }


}
