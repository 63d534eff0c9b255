/*
 * Backs a thank-you banner page with two commands. One navigates to the contact page with a
 * FabBundle, and the other opens the configured website URI through the device. A view event is
 * tracked once, when the view model is constructed.
 */
using System;
using System.Windows.Input;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels.OneClickOffers
{
    public class OneClickOfferBannerPageViewModel : BaseViewModel
    {

        public ICommand ContactCommand { get; private set; }

        public ICommand GoToWebsiteCommand { get; private set; }

        public OneClickOfferBannerPageViewModel()
        {
            InitializeCommands();
            _analyticsService.TrackView("sum OoC {0} thank you page");
        }

        private void InitializeCommands()
        {
            ContactCommand = new Command(async () =>
            {
                await NavigationService.NavigateAsync<ContactToPage>(new FabBundle(true, null));
            });

            GoToWebsiteCommand = new Command(() =>
            {
                Device.OpenUri(new Uri(GlobalSettings.OrangeWebsite));
            });
        }
    }
}
