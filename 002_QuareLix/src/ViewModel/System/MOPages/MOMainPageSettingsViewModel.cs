using QuareLix.Services;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.MOPages
{
    public class MOMainPageSettingsViewModel : BaseViewModel
    {
        #region Cmd
        /// <summary>
        /// Command for the Reset Click
        /// </summary>
        public global::System.Windows.Input.ICommand CommandReset { get; private set; }

        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public MOMainPageSettingsViewModel()
        {
            InitializeCommands();
        }

        #region Commands

        /// <summary>
        /// Initialize all command
        /// </summary>
        private void InitializeCommands()
        {
            CommandReset = new Command(Reset);
        }

        /// <summary>
        /// Reset main page to default
        /// </summary>
        private async void Reset()
        {
            // Analytics is recorded on every tap, even if the reset later fails.
            _analyticsService.TrackAction("Click", "Ustawienia", "ustawienia strona główna przywróć");
            // The layout is reset before the alert so the confirmation only appears once the
            // restore has finished.
            await Common.ResetDashboardLayout(_userManager, _dataBase);
            await DisplayAlert(Str.INFO_RESTORE_MESSAGE.Value());
        }
        #endregion
    }
}
