/*
 * Backs the terms page: two commands ask the user to confirm and then open the terms or privacy
 * document URL outside the app, and a third navigates to the licences page. All three commands are
 * enabled only while ProgressVisibility is false. The terms and privacy actions wrap the
 * confirmation in a progress state.
 */
using System;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.View.Sys;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System
{
    public class RulesPageViewModel : BaseViewModel
    {
        public ICommand ShowTCCommand { get; protected set; }

        public ICommand ShowPrivacyCommand { get; protected set; }

        public ICommand GoToLicencesPageCommand { get; protected set; }

        public RulesPageViewModel()
        {
            NavAvatarButtonIsVisible = false;
            NavBarButtonType = NavBarMenuButtonType.Back;

            // The canExecute checks read ProgressVisibility, which OnAppearing resets to false
            // after the base call.
            ShowTCCommand = new Command(async () => { await ShowTC(); }, () => !ProgressVisibility);
            ShowPrivacyCommand = new Command(async () => { await ShowPrivacy(); }, () => !ProgressVisibility);
            GoToLicencesPageCommand = new Command(async () => { await GoToLicencesPage(); }, () => !ProgressVisibility);
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            ProgressVisibility = false;
        }

        public async Task ShowTC()
        {
            ChangeViewProgressState(true);
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia regulaminy regulamin");
            // The progress state is cleared only after the confirmation dialog completes.
            await OpenPdf(GlobalSettings.RulesUrl);
            ChangeViewProgressState(false);
        }

        private async Task OpenPdf(string url)
        {
            // The formatted message shows the URL. The URL is opened only after confirmation, and
            // any exception from building or opening it is logged rather than thrown.
            await DisplayAlertTwoButtons(string.Format(Str.ODPGoToLink.Value(), url), Str.OK.Value(), Str.CANCEL.Value(),
                () =>
                {
                    try
                    {
                        Device.OpenUri(new Uri(url));
                    }

                    catch (Exception exc)
                    {
                        Log.e(null, "Error while launching uri", exc);
                    }
                });
        }

        public async Task ShowPrivacy()
        {
            ChangeViewProgressState(true);
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia regulaminy polityka");
            await OpenPdf(GlobalSettings.PrivacyUrl);
            ChangeViewProgressState(false);
        }

        public async Task GoToLicencesPage()
        {
            // Unlike the document actions, this one does not change the progress state.
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia regulaminy biblioteki");
            await NavigationService.NavigateAsync<LicensesPage>();
        }
    }
}
