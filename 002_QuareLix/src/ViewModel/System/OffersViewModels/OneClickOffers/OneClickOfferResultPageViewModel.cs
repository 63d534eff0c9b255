/*
 * Produces the numbered step list shown after a one-click offer is accepted. Prepare stores the
 * offer type from the navigation bundle. OnAppearing tracks the view under that type's analytics
 * category and rebuilds the list, and the command returns to the dashboard. If Prepare has not
 * stored a type before the page appears, the enum's default value decides both the tracking
 * category and the steps.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Enums;
using QuareLix.Model.Tiles;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.View.CommonPages;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels.OneClickOffers
{
    public class OneClickOfferResultPageViewModel : BaseViewModel
    {
        private OfferType _offerType;
        private List<OneClickOfferResultTile> _elements;

        public List<OneClickOfferResultTile> Elements
        {
            get => _elements;
            set => SetProperty(ref _elements, value);
        }

        public ICommand GoToMainPageCommand { get; private set; }

        public OneClickOfferResultPageViewModel()
        {
            InitializeCommands();
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle leaves the previously stored type, or the enum default, in place.
            if (!(bundle is OneClickOfferResultBundle oneClickOfferBundle))
                return;

            _offerType = oneClickOfferBundle.Type;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            _analyticsService.TrackView($"sum OoC {_offerType.ToAnalyticCategory()} thank you page");
            // Rebuilt on each appearance, producing a new list that replaces Elements.
            InitializeResultItems();
        }


        private void InitializeResultItems()
        {
            var steps = new List<OneClickOfferResultTile>();

            // Retention, tariff and acquisition offers get four steps: mail, preparation, SMS and
            // signing. Every other type gets five, with a technician step second, so each later
            // number shifts by one (preparation becomes 3, signing 5).
            if (_offerType.IsOneOf(OfferType.OneClickOfferRetention, OfferType.OneClickOfferTariff, OfferType.OneClickOfferTariffAcquisition, OfferType.OneClickOfferAcquisition))
            {
                // Each description is a localized format string whose placeholder receives the
                // step number as text.
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_MAIL.Value(), "1"),
                    StepImage = "img_oneclick_mail"
                });
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_PREPARE.Value(), "2"),
                    StepImage = "img_oneclick_delivery"
                });
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_SMS.Value(), "3"),
                    StepImage = "img_oneclick_sms"
                });
                // In both branches, only the final tile is flagged as the last element.
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_SIGN.Value(), "4"),
                    StepImage = "img_oneclick_sign",
                    IsLastElement = true
                });
            }

            else
            {
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_MAIL.Value(), "1"),
                    StepImage = "img_oneclick_mail"
                });
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_TECHNICIAN.Value(), "2"),
                    StepImage = "img_oneclick_tech"
                });
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_PREPARE.Value(), "3"),
                    StepImage = "img_oneclick_delivery"
                });
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_SMS.Value(), "4"),
                    StepImage = "img_oneclick_sms"
                });
                steps.Add(new OneClickOfferResultTile
                {
                    StepDescription = string.Format(Str.PAGE_ONECLICKOFFERRESULT_STEP_SIGN.Value(), "5"),
                    StepImage = "img_oneclick_sign",
                    IsLastElement = true
                });
            }

            // Assigning a new list lets SetProperty raise a change; the List itself notifies no
            // one of later edits.
            Elements = steps;
        }

        private void InitializeCommands()
        {
            GoToMainPageCommand = new Command(() =>
            {
                App.ShowMainScreen<DashboardPage>();
            });
        }
    }
}
