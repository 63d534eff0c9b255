/*
 * Drives a one-click offer detail screen with tabs. Prepare copies the offer and its tariff,
 * device, internet, router and summary details from a OneClickOfferBundle into fields. OnAppearing
 * then refreshes the address data, builds the tabs from those fields, and sets the button texts,
 * visibility flags and title from the offer and its type. The commands read the same fields:
 * NextPageCommand forwards them in a new bundle to either a web view or the summary page, and the
 * other commands track analytics, open pages or open links. Prepare has to run before OnAppearing
 * and the commands, because they read _offer.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Enums;
using QuareLix.Model.Tiles;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.OfferPages;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    public class OneClickOfferWithTabsViewModel : BaseViewModel
    {
        /// <summary>
        /// The offer taken from the bundle in Prepare; OnAppearing and most commands read its Link,
        /// LinkTv, Type and OfferId.
        /// </summary>
        private OfferTile _offer;
        /// <summary>
        /// Detail sections taken from the bundle in Prepare. Tariff and internet fill the first
        /// tab, and device and router fill the optional second tab. All four are passed on to the
        /// summary page.
        /// </summary>
        private OneClickOfferDetails _tariffDetails;
        private OneClickOfferDetails _deviceDetails;
        private OneClickOfferDetails _internetDetails;
        private OneClickOfferDetails _routerDetails;
        private OneClickOfferDetails _summary;
        private ObservableCollection<OneClickOffers.OneClickOfferTabItemVm> _tabs;
        private string _buttonText;
        private string _buttonOpenLinkText;
       
        private string _offerTitle;
        private string _offerDescription;


        private bool _isErrorVisible;
        /// <summary>
        /// Visibility and mode flags set only in OnAppearing's switch; nothing here sets them back
        /// to false, so a flag that is on stays on.
        /// </summary>
        private bool _isOffer2uOr4u;
        private bool _isInternetFaqButtonVisible;
        private bool _isThirdHintVisible;
        private bool _isFourthHintVisible;
        private bool _isFifthhHintVisible;

        public ICommand NextPageCommand { get; private set; }
        public ICommand ContractsPricesCommand { get; private set; }
        public ICommand GeneralShoppingConditionsCommand { get; private set; }
        public ICommand HomeInternetSpeedFaqCommand { get; private set; }
        public ICommand NoDiscountOfferCommand { get; private set; }
        public ICommand ContactCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand OpenLinkCommand { get; private set; }

        public ObservableCollection<OneClickOffers.OneClickOfferTabItemVm> Tabs
        {
            get { return _tabs; }
            private set { SetProperty(ref _tabs, value); }
        }

        public OfferTile Offer
        {
            get { return _offer; }
            private set
            {
                // SetProperty returns true only when the value changed, and then Summary is
                // announced as changed too, so a binding to Summary re-reads it along with the new
                // offer.
                if (SetProperty(ref _offer, value))
                {
                    this.OnPropertyChanged(nameof(Summary));
                }
            }
        }

        public OneClickOfferDetails Summary
        {
            get { return _summary; }
            set { SetProperty(ref _summary, value); }
        }

        public bool IsErrorVisible
        {
            get { return _isErrorVisible; }
            private set { SetProperty(ref _isErrorVisible, value); }
        }

        public bool IsOffer2uOr4u
        {
            get { return _isOffer2uOr4u; }
            private set { SetProperty(ref _isOffer2uOr4u, value); }
        }
        public bool IsInternetFaqButtonVisible
        {
            get { return _isInternetFaqButtonVisible; }
            private set { SetProperty(ref _isInternetFaqButtonVisible, value); }
        }
        public bool IsThirdHintVisible
        {
            get { return _isThirdHintVisible; }
            private set { SetProperty(ref _isThirdHintVisible, value); }
        }
        public bool IsFourthHintVisible
        {
            get { return _isFourthHintVisible; }
            private set { SetProperty(ref _isFourthHintVisible, value); }
        }
        public bool IsFifthHintVisible
        {
            get { return _isFifthhHintVisible; }
            private set { SetProperty(ref _isFifthhHintVisible, value); }
        }

        /// <summary>
        /// Null when no offer is set. This is the detail passed as TariffDetails to the web view
        /// page, whereas _tariffDetails goes to the summary page.
        /// </summary>
        public OneClickOfferDetails OfferDetails => _offer?.OneClickDetails1;

        public string ButtonOpenLinkText
        {
            get { return _buttonOpenLinkText; }
            private set { SetProperty(ref _buttonOpenLinkText, value); }
        }

        public string OfferTitle
        {
            get { return _offerTitle; }
            private set { SetProperty(ref _offerTitle, value); }
        }

        public string OfferDescription
        {
            get { return _offerDescription; }
            private set { SetProperty(ref _offerDescription, value); }
        }

        public string ButtonText
        {
            get { return _buttonText; }
            private set { SetProperty(ref _buttonText, value); }
        }

        /// <summary>
        /// Seeds cgf with what LoadData returns for M_GET_ADDRESSES. The as cast leaves a null
        /// entry when that result is missing or not a GetAddresses, and RefreshData removes such an
        /// entry.
        /// </summary>
        public OneClickOfferWithTabsViewModel()
        {
            this.InitializeCommands();
            cgf = new List<ApiBaseObject>{_apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses};
        }

        /// <summary>
        /// A null bundle or one of any other type returns without touching the fields, leaving
        /// earlier values, or nulls on first use, in place.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            OneClickOfferBundle loadbundle = bundle as OneClickOfferBundle;
            if (loadbundle == null)
            {
                return;
            }

            _tariffDetails = loadbundle.TariffDetails;
            _deviceDetails = loadbundle.DeviceDetails;
            _internetDetails = loadbundle.InternetDetails;
            _routerDetails = loadbundle.RouterDetails;

            // Summary is set before Offer; when the offer differs, the Offer setter raises a
            // Summary change notification once more.
            this.Summary = loadbundle.SummaryDetails;

            Offer = loadbundle.Offer;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // Data is refreshed before the tabs and texts are built, so IsErrorVisible already
            // follows the latest response when the content appears.
            await RefreshData();

            // A new collection replaces the old one on each appearance, so tabs do not pile up.
            // The tariff tab, paired with internet details, is always present and first.
            Tabs = new ObservableCollection<OneClickOffers.OneClickOfferTabItemVm>
            {
                new OneClickOffers.OneClickOfferTabItemVm
                {
                    Title = Str.PAGE_ONECLICKOFFER_TAB_TARIFF.Value(),
                    Content = _tariffDetails,
                    AdditionalContent = _internetDetails
                }
            };

            // The device tab, paired with router details, is added only when device details exist;
            // a bundle without device details yields one tab.
            if (_deviceDetails != null)
            {
                Tabs.Add(new OneClickOffers.OneClickOfferTabItemVm
                {
                    Title = Str.PAGE_ONECLICKOFFER_TAB_DEVICE.Value(),
                    Content = _deviceDetails,
                    AdditionalContent = _routerDetails
                });
            }

            // Same condition as NextPageCommand: with a Link the button leads to the web view
            // page, and without it to the summary page, so the text matches that target.
            if (_offer.Link != null)
            {
                ButtonText = Str.PAGE_ONECLICKOFFER_BUTTON_CHOOSE_COLOR.Value();
            }
            else
            {
                ButtonText = Str.PAGE_ONECLICKOFFER_BUTTON_GO_TO_SUMMARY.Value();
            }

            // Without LinkTv the text keeps its earlier value, which is null on first display.
            if (_offer.LinkTv != null)
            {
                ButtonOpenLinkText = _offer.NameLinkTv;
            }

            // The first six listed types show the internet FAQ button and the fourth hint and copy
            // the offer's title and description. OneClickOfferAcquisition shows the third and
            // fifth hints. Any other type changes no flags.
            switch (Offer.Type)
            {
                case OfferType.OneClickRetention2U:
                case OfferType.OneClickRetention2UNewSpeed:
                case OfferType.OneClickRetentionVoiceTo4U:
                case OfferType.OneClickRetentionVoiceTo2U:
                case OfferType.OneClickOfferAcquisitionTo2U:
                case OfferType.OneClickOfferAcquisitionTo4U:
                    this.IsInternetFaqButtonVisible = true;
                    this.IsFourthHintVisible = true;
                    this.IsOffer2uOr4u = true;
                    this.OfferTitle = Offer.Title;
                    this.OfferDescription = Offer.Desc;
                    break;
                case OfferType.OneClickOfferAcquisition:
                    this.IsThirdHintVisible = true;
                    this.IsFifthHintVisible = true;
                    break;
            }

            // The view name joins the type's analytic category and the offer id; the click events
            // in the commands reuse this prefix with a suffix.
            _analyticsService.TrackView($"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId}");
        }

        private void InitializeCommands()
        {
            // Branches on Link the same way as the button text set in OnAppearing.
            this.NextPageCommand = new Command(async () =>
            {
                if (_offer.Link != null)
                {
                    _analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} wybierz kolor");
                    // The web view page gets only the offer and OfferDetails.
                    await NavigationService
                        .NavigateAsync<OneClickOfferWebViewPage>(new OneClickOfferBundle
                        {
                            TariffDetails = OfferDetails,
                            Offer = _offer
                        });
                }
                else
                {
                    _analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} podsumowanie");
                    // The summary page gets every detail section and Summary, so it works with the
                    // same data this page was prepared with.
                    await NavigationService
                        .NavigateAsync<OneClickOfferSummaryPage>(new OneClickOfferBundle
                        {
                            Offer = _offer,
                            TariffDetails = _tariffDetails,
                            SummaryDetails = Summary,
                            DeviceDetails = _deviceDetails,
                            InternetDetails = _internetDetails,
                            RouterDetails = _routerDetails
                        });
                }
            });

            // Re-sends the request list; IsErrorVisible then follows the new outcome, so a
            // successful retry hides the error view.
            this.RetryCommand = new Command(async () =>
            {
                await RefreshData();
            });

            this.ContractsPricesCommand = new Command(async () =>
            {
                _analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} regulaminy");
                // Opens the offer's LinkRegulations in the in-app web view page, titled with the
                // contracts-and-prices string.
                await NavigationService
                    .NavigateAsync<OneClickOfferWebViewPage>(
                        new WebViewBundle(Str.PAGE_ONECLICKOFFER_CONTRACTS_PRICES.Value(), _offer.LinkRegulations));
            });

            GeneralShoppingConditionsCommand = new Command(async () =>
            {
                // Asks for confirmation first; only the OK action opens the fixed link outside the
                // app. A failure to open it is logged, not rethrown.
                await DisplayAlertTwoButtons(
                    string.Format(Str.ODPGoToLink.Value(), "https://www.shop.example/view/ogolne-warunki-zakupow"),
                    Str.OK.Value(), Str.CANCEL.Value(), (Action) (() =>
                    {
                        try
                        {
                            Device.OpenUri(new Uri("https://www.shop.example/view/ogolne-warunki-zakupow"));
                        }
                        catch (Exception exception)
                        {
                            Log.e(null, "Error while launching uri", exception);
                        }
                    }),
                    null, null);
            });

            this.HomeInternetSpeedFaqCommand = new Command(async () =>
            {
                // Same confirm-then-open pattern as GeneralShoppingConditionsCommand, applied to
                // the home internet FAQ link.
                await DisplayAlertTwoButtons(
                    string.Format(Str.ODPGoToLink.Value(), "https://www.shop.example/view/internet-domowy#faq"),
                    Str.OK.Value(), Str.CANCEL.Value(), (Action) (() =>
                    {
                        try
                        {
                            Device.OpenUri(new Uri("https://www.shop.example/view/internet-domowy#faq"));
                        }
                        catch (Exception exception)
                        {
                            Log.e(null, "Error while launching uri", exception);
                        }
                    }),
                    null, null);
            });

            this.ContactCommand = new Command(async () =>
            {
                _analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} kontakt w sprawie oferty");
                await NavigationService
                    .NavigateAsync<ContactToPage>(new FabBundle(true, null));
            });

            this.NoDiscountOfferCommand = new Command(() =>
            {
                _analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} oferta bez rabatu");
                // Opens the website address held in GlobalSettings outside the app, after tracking
                // the click.
                Device.OpenUri(new Uri(GlobalSettings.OrangeWebsite));
            });

            this.OpenLinkCommand = new Command(() =>
            {
                // Opens the same LinkTv whose name labels this button in OnAppearing.
                Device.OpenUri(new Uri(_offer.LinkTv));
            });
        }

        /// <summary>
        /// Rebuilds the request list when needed, authorizes it when authInfo is given, sends it,
        /// and only after that updates the error flag.
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            // Drops null entries, such as a failed cast in the constructor. For example, a list
            // holding [null] becomes empty, and a fresh GetAddresses for mSecondApiId is added.
            cgf.RemoveAll(item => item==null);
            if (cgf.Count == 0)
            {
                cgf.Add(new GetAddresses(LastUsedProduct.mSecondApiId));
            }

            if (authInfo != null)
            {
                // Only the first request is authorized; as built here, that is the address
                // request.
                cgf[0].Authorize(authInfo);
            }

            await _apiInterface.GetData(cgf);
            CheckShowError();
        }

        /// <summary>
        /// The flag follows the latest result, so a later successful retry hides the error view.
        /// </summary>
        private void CheckShowError()
        {
            IsErrorVisible = !OffersHelper.CanShowSpecialOffers(_apiInterface, _dataBase);
        }

    }
}
