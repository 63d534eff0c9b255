/*
 * Drives the summary screen shown before a one-click offer is ordered. Prepare takes the offer and
 * its tariff, device, internet, router and summary details from a navigation bundle. OnAppearing
 * turns those details into tabs, sets which assents, hints and address controls are visible for
 * the offer type, and fills customer data from contract and address data. AcceptCommand and
 * RetryCommand both run RefreshData, which registers the order: it posts a telID string built from
 * the device, the chosen shipping address and the bonus. On HTTP 200 it saves a local transaction
 * record and opens the result page. Prepare must run before OnAppearing or any command, because
 * they all read the offer.
 */
using QuareLix.Controls;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Enums;
using QuareLix.Helpers;
using QuareLix.Model.Tiles;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using QuareLix.View.Mob.OfferPages;
using QuareLix.ViewModel.System.OffersViewModels.OneClickOffers;
using Newtonsoft.Json;
using SimpleInjector;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    /// <summary>
    /// The underscore-prefixed services used below (_analyticsService, _apiInterface, _dataBase,
    /// _userManager) and NavigationService are inherited from BaseViewModel, as are SetProperty and
    /// OnPropertyChanged.
    /// </summary>
    public class OneClickOfferSummaryViewModel : BaseViewModel
    {
        /// <summary>
        /// The tariff tab is always added first at index 0, so the device tab sits at index 1 only
        /// when device details were supplied.
        /// </summary>
        private const int DEVICE_TAB_INDEX = 1;
        /// <summary>
        /// Title of the device detail element whose value is taken as the colour when telID is
        /// built for device-based offer types.
        /// </summary>
        private const string DEVICE_COLOR = "Kolor";

        #region Fields

        /// <summary>
        /// Assigned through Offer in Prepare; every analytics label, the order post and the TV link
        /// command read it, so it has to be set before OnAppearing runs.
        /// </summary>
        private OfferTile _offer;
        /// <summary>
        /// Details from the bundle become tab content; the device and router details may be null,
        /// and a null device drops the whole device tab.
        /// </summary>
        private OneClickOfferDetails _tariffDetails;
        private OneClickOfferDetails _deviceDetails;
        private OneClickOfferDetails _internetDetails;
        private OneClickOfferDetails _routerDetails;
        private OneClickOfferDetails _summary;
        private ObservableCollection<OneClickOfferTabItemVm> _tabs;
        private OneClickOfferDetails _customerData;
        private string _email;
        private string _addressMain;
        private string _addressCorrespondence;
        private bool _isEmailAssentAccepted;
        private string _buttonOpenLinkText;
        private bool _isContactAssentAccepted;
        private bool _isServiceAndAssemblyAssentAccepted;
        private bool _isSecondHintVisible;
        private bool _isThirdHintVisible;
        private bool _isFourthHintVisible;
        private bool _isFifthhHintVisible;
        private bool _isOffer2uOr4u;
        private bool _isServiceAndAssemblyAssentVisible;
        private string _serviceAndAssemblyAssentText;
        private bool _isChangeAddresVisible;
        private bool _isBonusesVisible;
        private string _offerTitle;
        private string _offerDescription;
        private string _buttonText;
        private bool _isErrorVisible;
        private int _selectedTabIndex;
        /// <summary>
        /// Copied from the bundle in Prepare and read only by SelectCorrectTab.
        /// </summary>
        private bool _shouldShowDeviceTab;
        private bool _isInternetFaqButtonVisible;
        /// <summary>
        /// Toggled by SelectAddress; RegisterCustomerOrder reads it to choose which shipping marker
        /// is appended to telID.
        /// </summary>
        private bool _isAddressCorrespondence;

        #endregion

        #region Properties

        public ICommand AcceptCommand { get; private set; }
        public ICommand NoDiscountOfferCommand { get; private set; }
        public ICommand ContractsPricesCommand { get; private set; }
        public ICommand ContactCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand GeneralShoppingConditionsCommand { get; private set; }
        public ICommand ChangeAddressCommand { get; private set; }
        public ICommand HomeInternetSpeedFaqCommand { get; private set; }
        public ICommand OpenLinkCommand { get; private set; }

        /// <summary>
        /// Rebuilt as a new collection on every OnAppearing, so tabs from a previous appearance are
        /// discarded rather than duplicated.
        /// </summary>
        public ObservableCollection<OneClickOfferTabItemVm> Tabs
        {
            get => _tabs;
            private set => SetProperty(ref _tabs, value);
        }

        public OfferTile Offer
        {
            get => _offer;
            private set
            {
                // Setting a new offer also raises a change notification for Summary, so bindings
                // on Summary re-read it together with the offer.
                if (SetProperty(ref _offer, value))
                {
                    OnPropertyChanged(nameof(Summary));
                }
            }
        }

        public bool IsOffer2uOr4u
        {
            get => _isOffer2uOr4u;
            private set => SetProperty(ref _isOffer2uOr4u, value);
        }

	    public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }

        public string AddresMain
        {
            get => _addressMain;
            set => SetProperty(ref _addressMain, value);
        }

        public string OfferTitle
        {
            get => _offerTitle;
            private set => SetProperty(ref _offerTitle, value);
        }

        public string OfferDescription
        {
            get => _offerDescription;
            private set => SetProperty(ref _offerDescription, value);
        }

        public string ButtonOpenLinkText
        {
            get => _buttonOpenLinkText;
            private set => SetProperty(ref _buttonOpenLinkText, value);
        }

        public string AddressCorrespondence
        {
            get => _addressCorrespondence;
            set => SetProperty(ref _addressCorrespondence, value);
        }

        public OneClickOfferDetails Summary
        {
            get => _summary;
            set => SetProperty(ref _summary, value);
        }

        public OneClickOfferDetails CustomerData
        {
            get => _customerData;
            set => SetProperty(ref _customerData, value);
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        /// <summary>
        /// Only a real change of value re-evaluates CanAccept and fires tracking, and the tracker
        /// logs only the ticked state.
        /// </summary>
        public bool IsEmailAssentAccepted
        {
            get => _isEmailAssentAccepted;
            set
            {
                if (SetProperty(ref _isEmailAssentAccepted, value))
                {
                    OnPropertyChanged(nameof(CanAccept));
                    TrackEmailAssentAnalytics();
                }
            }
        }

        public bool IsContactAssentAccepted
        {
            get => _isContactAssentAccepted;
            set
            {
                if (SetProperty(ref _isContactAssentAccepted, value))
                {
                    OnPropertyChanged(nameof(CanAccept));
                    TrackContactAssentAnalytics();
                }
            }
        }

        /// <summary>
        /// For offer types that hide this assent, OnAppearing sets it to true, so CanAccept then
        /// depends only on the email and contact assents.
        /// </summary>
        public bool IsServiceAndAssemblyAssentAccepted
        {
            get => _isServiceAndAssemblyAssentAccepted;
            set
            {
                if (SetProperty(ref _isServiceAndAssemblyAssentAccepted, value))
                {
                    OnPropertyChanged(nameof(CanAccept));
                    TrackServiceAndAssemblyAssentAnalytics();
                }
            }
        }

        public bool IsSecondHintVisible
        {
            get => _isSecondHintVisible;
            set => SetProperty(ref _isSecondHintVisible, value);
        }

        /// <summary>
        /// All three assents must be true; for example, on an acquisition offer with email and
        /// contact ticked but the service assent still unticked, this is false.
        /// </summary>
        public bool CanAccept => IsEmailAssentAccepted && IsContactAssentAccepted && IsServiceAndAssemblyAssentAccepted;

        public bool IsInternetFaqButtonVisible
        {
            get => _isInternetFaqButtonVisible;
            private set => SetProperty(ref _isInternetFaqButtonVisible, value);
        }

        public bool IsThirdHintVisible
        {
            get => _isThirdHintVisible;
            private set => SetProperty(ref _isThirdHintVisible, value);
        }

        public bool IsFourthHintVisible
        {
            get => _isFourthHintVisible;
            private set => SetProperty(ref _isFourthHintVisible, value);
        }

        public bool IsFifthHintVisible
        {
            get => _isFifthhHintVisible;
            private set => SetProperty(ref _isFifthhHintVisible, value);
        }

        public bool IsServiceAndAssemblyAssentVisible
        {
            get => _isServiceAndAssemblyAssentVisible;
            set => SetProperty(ref _isServiceAndAssemblyAssentVisible, value);
        }

        public bool IsChangeAddresVisible
        {
            get => _isChangeAddresVisible;
            set => SetProperty(ref _isChangeAddresVisible, value);
        }

        public bool IsBonusesVisible
        {
            get => _isBonusesVisible;
            set => SetProperty(ref _isBonusesVisible, value);
        }

        public string ServiceAndAssemblyAssentText
        {
            get => _serviceAndAssemblyAssentText;
            set => SetProperty(ref _serviceAndAssemblyAssentText, value);
        }

        public bool IsErrorVisible
        {
            get => _isErrorVisible;
            private set => SetProperty(ref _isErrorVisible, value);
        }

        public bool IsAddressCorrespondence
        {
            get => _isAddressCorrespondence;
            private set => SetProperty(ref _isAddressCorrespondence, value);
        }

        /// <summary>
        /// Read only for the Tariff and Retention offer types (the ones that show bonuses); Top,
        /// Middle and Bottom each add a bonus tag to telID, and any other value adds none.
        /// </summary>
        public ActiveButton SelectedBonus { get; set; }

        public string ButtonText
        {
            get => _buttonText;
            private set => SetProperty(ref _buttonText, value);
        }

        #endregion

        /// <summary>
        /// Commands are built once here; their lambdas read _offer when they execute, not when they
        /// are created, so a later Prepare is seen by them.
        /// </summary>
        public OneClickOfferSummaryViewModel()
        {
            InitializeCommands();
        }

        #region Public

        /// <summary>
        /// Any other bundle type leaves every field unchanged.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            if (bundle is OneClickOfferBundle oneClickOfferBundle)
            {
                _tariffDetails = oneClickOfferBundle.TariffDetails;
                _deviceDetails = oneClickOfferBundle.DeviceDetails;
                _internetDetails = oneClickOfferBundle.InternetDetails;
                _routerDetails = oneClickOfferBundle.RouterDetails;
                // Summary is set before Offer, and the Offer setter raises Summary again, so
                // listeners are notified of both.
                Summary = oneClickOfferBundle.SummaryDetails;
                Offer = oneClickOfferBundle.Offer;
                _shouldShowDeviceTab = oneClickOfferBundle.ShouldSetDeviceTab;
            }
        }

        /// <summary>
        /// Each call flips between main and correspondence shipping, and records which one is now
        /// selected in analytics.
        /// </summary>
        public void SelectAddress()
        {
            IsAddressCorrespondence = !IsAddressCorrespondence;
            if (IsAddressCorrespondence)
            {
                _analyticsService.TrackAction("Click", null, $"sum {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} adres korespondencyjny");
            }
            else
            {
                _analyticsService.TrackAction("Click", null, $"sum {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} adres głowny");
            }
        }

        #endregion

        /// <summary>
        /// Runs on every appearance: it builds the tabs, configures visibility by offer type,
        /// tracks the view and loads customer data, in that order.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // The tariff tab always comes first and carries the internet details as its additional
            // content.
            Tabs = new ObservableCollection<OneClickOfferTabItemVm>
            {
                new OneClickOfferTabItemVm
                {
                    Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_TAB_TARIFF),
                    Content = _tariffDetails,
                    AdditionalContent = _internetDetails
                }
            };

            // The device tab is added only when device details exist, with the router details as
            // its additional content.
            if (_deviceDetails != null)
            {
                Tabs.Add(new OneClickOfferTabItemVm
                {
                    Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_TAB_DEVICE),
                    Content = _deviceDetails,
                    AdditionalContent = _routerDetails
                });
            }

            // The link button label is set only when the offer has a TV link; OpenLinkCommand
            // opens that same link.
            if (_offer.LinkTv != null)
            {
                ButtonOpenLinkText = _offer.NameLinkTv;
            }

            // Flags are only ever set to true here, never cleared. Types that hide the service
            // assent pre-accept it, so that CanAccept is not blocked. The acquisition and 2U/4U
            // types show the assent and leave it unaccepted, so the user must tick it.
            switch (Offer.Type)
            {
                case OfferType.OneClickOfferTariff:
                    IsServiceAndAssemblyAssentAccepted = true;
                    IsBonusesVisible = true;
                    // RefreshCorrespondenceAddress is async void and is not awaited.
                    // InitializeCustomerData below therefore sets AddressCorrespondence first, and
                    // this refresh can overwrite it once its fetch completes.
                    RefreshCorrespondenceAddress();
                    break;
                case OfferType.OneClickOfferTariffAcquisition:
                    IsServiceAndAssemblyAssentAccepted = true;
                    IsFifthHintVisible = true;
                    RefreshCorrespondenceAddress();
                    break;
                case OfferType.OneClickOfferAcquisition:
                    IsServiceAndAssemblyAssentVisible = true;
                    IsThirdHintVisible = true;
                    ServiceAndAssemblyAssentText = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_ASSENT_SERVICE);
                    IsFifthHintVisible = true;
                    RefreshCorrespondenceAddress();
                    break;
                // The four voice and acquisition 2U/4U types show the service-and-assembly assent
                // text, the internet FAQ button and the offer's own title and description.
                case OfferType.OneClickRetentionVoiceTo4U:
                case OfferType.OneClickRetentionVoiceTo2U:
                case OfferType.OneClickOfferAcquisitionTo2U:
                case OfferType.OneClickOfferAcquisitionTo4U:
                    IsServiceAndAssemblyAssentVisible = true;
                    IsInternetFaqButtonVisible = true;
                    IsFourthHintVisible = true;
                    ServiceAndAssemblyAssentText = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_ASSENT_SERVICE_AND_ASSEMBLY);
                    OfferTitle = Offer.Title;
                    OfferDescription = Offer.Desc;
                    IsOffer2uOr4u = true;
                    break;
                // Unlike Retention2U below, this type does not refresh the correspondence address,
                // and it also shows the second hint.
                case OfferType.OneClickRetention2UNewSpeed:
                    IsFourthHintVisible = true;
                    IsServiceAndAssemblyAssentVisible = false;
                    IsServiceAndAssemblyAssentAccepted = true;
                    IsSecondHintVisible = true;
                    IsInternetFaqButtonVisible = true;
                    OfferTitle = Offer.Title;
                    OfferDescription = Offer.Desc;
                    IsOffer2uOr4u = true;
                    break;
                case OfferType.OneClickRetention2U:
                    IsInternetFaqButtonVisible = true;
                    IsServiceAndAssemblyAssentVisible = false;
                    IsServiceAndAssemblyAssentAccepted = true;
                    IsFourthHintVisible = true;
                    RefreshCorrespondenceAddress();
                    OfferTitle = Offer.Title;
                    OfferDescription = Offer.Desc;
                    IsOffer2uOr4u = true;
                    break;
                case OfferType.OneClickOfferRetention:
                    IsServiceAndAssemblyAssentVisible = false;
                    IsServiceAndAssemblyAssentAccepted = true;
                    IsBonusesVisible = true;
                    RefreshCorrespondenceAddress();
                    break;
                // Unlisted types get no extra controls; only the hidden, pre-accepted service
                // assent is set.
                default:
                    IsServiceAndAssemblyAssentVisible = false;
                    IsServiceAndAssemblyAssentAccepted = true;
                    break;
            }

            // The view is tracked after the type-specific setup, so re-appearing logs the view
            // again.
            _analyticsService.TrackView($"sum OoC {Offer.Type.ToAnalyticCategory()} {Offer.OfferId}");

            // Runs last, and its switch on the offer type adds the address rows or shows the
            // address change controls.
            InitializeCustomerData();
        }

        /// <summary>
        /// Switches to the device tab only when the bundle asked for it; whether that tab exists is
        /// not checked here.
        /// </summary>
        public void SelectCorrectTab()
        {
            if (_shouldShowDeviceTab)
            {
                SelectedTabIndex = DEVICE_TAB_INDEX;
            }
        }

        #region Private

        private void InitializeCommands()
        {
            // Tracks the order click, then registers the order through RefreshData; CanAccept is
            // not consulted inside the command.
            AcceptCommand = new Command(async () =>
            {
                _analyticsService.TrackAction("Click", null, $"sum OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} zamawiam");
                await RefreshData();
            });

            // Takes the same path as AcceptCommand but without analytics; RegisterCustomerOrder
            // clears the error flag before trying again.
            RetryCommand = new Command(async () =>
            {
                await RefreshData();
            });

            NoDiscountOfferCommand = new Command(() =>
            {
                _analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} oferta bez rabatu");
                // Opens the website configured in GlobalSettings in the device browser.
                Device.OpenUri(new Uri(GlobalSettings.OrangeWebsite));
            });

            ContactCommand = new Command(async () =>
            {
                _analyticsService.TrackAction("Click", null,
                    $"sum OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} kontakt w sprawie oferty");
                await NavigationService.NavigateAsync<ContactToPage>(new FabBundle(true));
            });

            ChangeAddressCommand = new Command(async () =>
            {
                _analyticsService.TrackAction("Click", null, $"sum OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} wysyłka na inny adres");
                // Reads address data with LoadData directly, without the GetData fetch used in
                // RefreshCorrespondenceAddress.
                var getAddress = _apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses;
                // Starts as an empty address, so the change-address page always receives an object
                // even when no correspondence address is found.
                var correspondenceAddress = new address();
                if (getAddress != null)
                {
                    // Data with a non-zero error code is still used when it is flagged as cached.
                    if (getAddress.ApiDataError.ErrorCode == 0 || getAddress.ApiDataError.CachedData)
                    {
                        if (getAddress.AddressList != null)
                        {
                            foreach (var address in getAddress.AddressList)
                            {
                                if (address.addressTypes != null)
                                {
                                    foreach (var addressType in address.addressTypes)
                                    {
                                        // The break leaves only the inner loop, so the outer loop
                                        // keeps scanning, and a later address of this type
                                        // replaces an earlier match.
                                        if (addressType == addressTypesAddressType.Item2)
                                        {
                                            correspondenceAddress = address;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                await NavigationService.NavigateAsync<MoreChangeAddressPage>(new AddressBundle(correspondenceAddress));
            });

            ContractsPricesCommand = new Command(async () =>
            {
                _analyticsService.TrackAction("Click", null, $"sum OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} regulaminy");
                // Opens the offer's regulations link in the in-app web view page, with the
                // contracts-and-prices wording as the title.
                await NavigationService.NavigateAsync<OneClickOfferWebViewPage>(new WebViewBundle(WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CONTRACTS_PRICES), _offer.LinkRegulations, true));
            });

            GeneralShoppingConditionsCommand = new Command(async () =>
            {
                // Asks for confirmation before leaving the app; a failure to open the link is
                // logged and not shown to the user.
                await DisplayAlertTwoButtons(string.Format(WordingExtension.Value(Str.ODPGoToLink), "https://www.telecom.example/view/ogolne-warunki-zakupow"),
                       WordingExtension.Value(Str.OK), WordingExtension.Value(Str.CANCEL), () =>
                       {
                           try
                           {
                               Device.OpenUri(new Uri("https://www.telecom.example/view/ogolne-warunki-zakupow"));
                           }
                           catch (Exception ex)
                           {
                               Log.e(null, "Error while launching uri", ex);
                           }
                       });
            });

            HomeInternetSpeedFaqCommand = new Command(async () =>
            {
                // Same confirm-then-open flow as the shopping conditions command, for the home
                // internet speed FAQ.
                await DisplayAlertTwoButtons(string.Format(WordingExtension.Value(Str.ODPGoToLink), "https://www.telecom.example/view/internet-domowy#faq"),
                      WordingExtension.Value(Str.OK), WordingExtension.Value(Str.CANCEL), () =>
                      {
                          try
                          {
                              Device.OpenUri(new Uri("https://www.telecom.example/view/internet-domowy#faq"));
                          }
                          catch (Exception ex)
                          {
                              Log.e(null, "Error while launching uri", ex);
                          }
                      });
            });

            // Opens the offer's TV link directly, without the confirmation dialog used by the
            // other link commands.
            OpenLinkCommand = new Command(() =>
            {
                Device.OpenUri(new Uri(_offer.LinkTv));
            });
        }

        /// <summary>
        /// Fills the customer data card. It returns early and leaves CustomerData unset when
        /// contract data is missing, or is errored and not cached, or when the address list is
        /// unavailable.
        /// </summary>
        private void InitializeCustomerData()
        {
            var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
            if (contractData == null || (contractData.ApiDataError.ErrorCode != 0 && !contractData.ApiDataError.CachedData))
            {
                return;
            }

            var addresses = _apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses;
            if (addresses == null || ((addresses.ApiDataError.ErrorCode != 0 && !addresses.ApiDataError.CachedData) ||
                addresses.AddressList == null))
            {
                return;
            }

            // The phone number is formatted only when present; an empty or null msisdn is shown as
            // it is.
            var phoneNumber = contractData.Contract.msisdn;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                phoneNumber = TelephoneNumberFormatter.Convert(phoneNumber, true);
            }

            Email = contractData.Invoice.email;
            // The main address supplies the customer name and contract address; the correspondence
            // address is used for delivery or shipping.
            var mainAddress = GetAddresses.GetMainAddress(addresses.AddressList);
            var correspondenceAddress = GetAddresses.GetAddressForCorrespondence(addresses.AddressList);
            // Every offer type gets these two rows, phone number then customer name, before the
            // type-specific address rows.
            var addressDetails = new List<OneClickOfferDetailsElement>
            {
                new OneClickOfferDetailsElement
                {
                    Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_NUMBER),
                    Value = phoneNumber
                },
                new OneClickOfferDetailsElement
                {
                    Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_NAME),
                    Value = mainAddress.addressName
                }
            };

            // The 2U/4U voice and acquisition types list the contract and installation addresses
            // as rows. Retention2U lists the contract address as a row and also shows the editable
            // address controls. The four classic one-click types show only the editable controls,
            // and unlisted types get one generic address row.
            switch (Offer.Type)
            {
                case OfferType.OneClickRetentionVoiceTo4U:
                case OfferType.OneClickRetentionVoiceTo2U:
                case OfferType.OneClickOfferAcquisitionTo2U:
                case OfferType.OneClickOfferAcquisitionTo4U:
                    addressDetails.Add(new OneClickOfferDetailsElement
                    {
                        Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CONTRACT_ADDRESS),
                        Value = mainAddress.CreateAddressString()
                    });
                    addressDetails.Add(new OneClickOfferDetailsElement
                    {
                        Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_INSTALLATION_AND_DELIVERY_ADDRESS),
                        Value = correspondenceAddress.CreateAddressString()
                    });
                    break;
                case OfferType.OneClickRetention2U:
                    IsChangeAddresVisible = true;
                    AddresMain = mainAddress.CreateAddressString();
                    AddressCorrespondence = correspondenceAddress.CreateAddressString();
                    addressDetails.Add(new OneClickOfferDetailsElement
                    {
                        Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_CONTRACT_ADDRESS),
                        Value = mainAddress.CreateAddressString()
                    });
                    break;
                case OfferType.OneClickRetention2UNewSpeed:
                    addressDetails.Add(new OneClickOfferDetailsElement
                    {
                        Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_CONTRACT_ADDRESS),
                        Value = mainAddress.CreateAddressString()
                    });
                    break;
                case OfferType.OneClickOfferRetention:
                case OfferType.OneClickOfferAcquisition:
                case OfferType.OneClickOfferTariff:
                case OfferType.OneClickOfferTariffAcquisition:
                    IsChangeAddresVisible = true;
                    AddresMain = mainAddress.CreateAddressString();
                    AddressCorrespondence = correspondenceAddress.CreateAddressString();
                    break;
                default:
                    addressDetails.Add(new OneClickOfferDetailsElement
                    {
                        Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_ADDRESS),
                        Value = mainAddress.CreateAddressString()
                    });
                    break;
            }
            
            // The card is replaced with a new object each time, and its rows depend on the offer
            // type chosen in the switch above.
            CustomerData = new OneClickOfferDetails
            {
                Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_DATA_TITLE),
                Elements = addressDetails
            };
        }

        /// <summary>
        /// Both AcceptCommand and RetryCommand go through this override to register the order;
        /// authInfo is ignored.
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            await RegisterCustomerOrder();
        }

        /// <summary>
        /// Posts the order and handles the outcome. Progress is shown for the whole call and hidden
        /// in finally. Any non-200 status or any exception shows the error state instead of
        /// navigating.
        /// </summary>
        private async Task RegisterCustomerOrder()
        {
            try
            {
                IsErrorVisible = false;
                ChangeViewProgressState(true);

                // The msisdn comes from the last used product; the offer ID sent is the one in the
                // one-click parameters, not Offer.OfferId.
                var post = new ApiRegisterCustomerOrderPostJson
                {
                    msisdn = LastUsedProduct.mSecondApiId,
                    offerID = _offer.OneClickParameters.OfferId
                };

                switch (_offer.Type)
                {
                    case OfferType.OneClickOfferRetention:
                    case OfferType.OneClickOfferAcquisition:
                    case OfferType.OneClickOfferTariffAcquisition:
                    case OfferType.OneClickOfferTariff:
                        // Device-based types build telID as "device title, space, colour". A
                        // device titled X with colour element "black" gives "X black". With no
                        // device details, both parts are null and telID becomes a single space.
                        var color = _deviceDetails?.Elements?.FirstOrDefault(x => x.Title == DEVICE_COLOR)?.Value;
                        post.telID = $"{_deviceDetails?.Title} {color}";
                        break;
                    default:
                        // Every other type sends the TelId prepared in the offer's one-click
                        // parameters.
                        post.telID = _offer.OneClickParameters.TelId;
                        break;
                }

                // One shipping marker is always appended: the K marker when the correspondence
                // address is selected, and the G marker otherwise.
                if (IsAddressCorrespondence)
                {
                    post.telID += $"<wysyłka adres K>";
                }
                else
                {
                    post.telID += $"<wysyłka adres G>";
                }

                // Bonuses apply only to the two types whose summary shows them. For example, "X
                // black" shipped to the main address with the Middle bonus becomes "X
                // black<wysyłka adres G><bonus:" followed by the second bonus wording and ">".
                if (_offer.Type.IsOneOf(OfferType.OneClickOfferTariff, OfferType.OneClickOfferRetention))
                {
                    var chosenBonus = SelectedBonus;
                    
                    switch (chosenBonus)
                    {
                        case ActiveButton.Top:
                            post.telID += $"<bonus:{WordingExtension.Value(Str.PAGE_ONECLICKOFFERRESULT_BONUS1)}>";
                            break;
                        case ActiveButton.Middle:
                            post.telID += $"<bonus:{WordingExtension.Value(Str.PAGE_ONECLICKOFFERRESULT_BONUS2)}>";
                            break;
                        case ActiveButton.Bottom:
                            post.telID += $"<bonus:{WordingExtension.Value(Str.PAGE_ONECLICKOFFERRESULT_BONUS3)}>";
                            break;
                    }
                }

                // The JSON is encoded to UTF-8 bytes and decoded back, which yields the same text;
                // that text is what gets posted.
                var encoding = global::System.Text.Encoding.UTF8;
                var json = JsonConvert.SerializeObject(post);
                var requestParams = encoding.GetBytes(json);
                var decodeJson = global::System.Text.Encoding.UTF8.GetString(requestParams, 0, requestParams.Length);

                // The response is read back with LoadData after the post, and only an HTTP status
                // of 200 counts as success.
                await _apiInterface.PostJsonData<ApiRegisterCustomerOrderResult>(GlobalSettings.JsonApiOdeRegisterCustomerOrder, decodeJson, false);
                var apiDataObject = _apiInterface.LoadData<ApiRegisterCustomerOrderResult>();
                if (apiDataObject.HttpStatus == 200)
                {
                    _analyticsService.TrackAction("Click", null, $"sum OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} sukces");
                    // Retention and tariff types store a plain transaction without an offer ID.
                    // Acquisition types store the offer ID, with CheckDate true only for the 2U/4U
                    // variants. Unlisted types save nothing but still navigate to the result page.
                    switch (_offer.Type)
                    {
                        case OfferType.OneClickOfferRetention:
                        case OfferType.OneClickRetention2U:
                        case OfferType.OneClickRetentionVoiceTo4U:
                        case OfferType.OneClickRetention2UNewSpeed:
                        case OfferType.OneClickRetentionVoiceTo2U:
                        case OfferType.OneClickOfferTariff:
                            await _dataBase.SaveNewInTable(new OneClickOfferTransaction
                            {
                                UserId = _userManager.ActiveUser.mId,
                                Date = DateTime.Now,
                                Type = _offer.Type
                            });
                            break;
                        case OfferType.OneClickOfferAcquisition:
                        case OfferType.OneClickOfferTariffAcquisition:
                            await _dataBase.SaveNewInTable(new OneClickOfferAcquisitionTransaction
                            {
                                UserId = _userManager.ActiveUser.mId,
                                OfferId = _offer.OfferId,
                                Date = DateTime.Now,
                                CheckDate = false,
                                Type = _offer.Type
                            });
                            break;
                        case OfferType.OneClickOfferAcquisitionTo2U:
                        case OfferType.OneClickOfferAcquisitionTo4U:
                            await _dataBase.SaveNewInTable(new OneClickOfferAcquisitionTransaction
                            {
                                UserId = _userManager.ActiveUser.mId,
                                OfferId = _offer.OfferId,
                                Date = DateTime.Now,
                                CheckDate = true,
                                Type = _offer.Type
                            });
                            break;
                    }

                    await NavigationService.NavigateAsync<OneClickOfferResultPage>(new OneClickOfferResultBundle(_offer.Type));
                }
                else
                {
                    // The failure label uses the response description where the other labels use
                    // the offer category.
                    _analyticsService.TrackAction("Click", null, $"sum OoC {apiDataObject.Description} {_offer.OfferId} fail");
                    IsErrorVisible = true;
                }
            }
            catch (Exception ex)
            {
                Log.d(ex, "Unable to register customer order");
                IsErrorVisible = true;
            }
            finally
            {
                ChangeViewProgressState(false);
            }
        }

        /// <summary>
        /// Only ticking the assent is tracked; unticking sends nothing.
        /// </summary>
        private void TrackEmailAssentAnalytics()
        {
            if (IsEmailAssentAccepted)
            {
                _analyticsService.TrackAction("Click", null, $"sum OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} zgoda na eFV tak");
            }
        }

        private void TrackContactAssentAnalytics()
        {
            if (IsContactAssentAccepted)
            {
                _analyticsService.TrackAction("Click", null, $"sum OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} zgoda marketingowa tak");
            }
        }

        private void TrackServiceAndAssemblyAssentAnalytics()
        {
            if (IsServiceAndAssemblyAssentAccepted)
            {
                _analyticsService.TrackAction("Click", null, $"sum OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} zgoda 14 dni tak");
            }
        }

        /// <summary>
        /// Fetches addresses through GetData and updates only the correspondence address line. As
        /// async void, callers cannot await it, and exceptions are not passed back to them.
        /// </summary>
        private async void RefreshCorrespondenceAddress()
        {
            var addresses = await _apiInterface.GetData(_apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES)) as GetAddresses;
            // Because && binds tighter than ||, this returns when the result is null, when it is
            // errored and not cached, or when the list is null.
            if (addresses == null || addresses.ApiDataError.ErrorCode != 0 &&
                !addresses.ApiDataError.CachedData || addresses.AddressList == null)
            {
                return;
            }
            
            var correspondenceAddress = GetAddresses.GetAddressForCorrespondence(addresses.AddressList);
            // Overwrites any value set earlier by InitializeCustomerData whenever this fetch
            // finishes later.
            AddressCorrespondence = correspondenceAddress.CreateAddressString();
        }

        #endregion
    }
}
