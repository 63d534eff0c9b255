/*
 * Runs the offers screen. It fetches the user's assents, addresses and offers for you, posts an
 * offer request built from those cached results, and splits the reply into ORANGE, PARTNER and
 * INSURANCE tile lists. Each tab command sets _offertTabItem, and SetTabStatus turns on the
 * matching Is...Active flag. A Select... method then rebuilds MainOffer, OfferCollection,
 * LastOfferCollection and ExtraOfferCollection, either from the stored lists or from the local
 * offer table. GetData must run before ReloadData, because ReloadData and PrepareOdeRequest read
 * the API layer's cache rather than fetching. Before leaving for a child page the code sets
 * _canClearStaticData to false, so OnDisappearing keeps _mainOfferItems and _lastKey and
 * OnAppearing can retry a voucher key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Helpers;
using QuareLix.Model.Tiles;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.Ode;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Sys.MOPages;
using Newtonsoft.Json;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    /// <summary>
    /// Derives from BaseMainViewModel, whose progress, error tile, navigation, analytics, database
    /// and API members are used throughout without being declared here.
    /// </summary>
    public class OffersMainViewModel : BaseMainViewModel
    {
        /// <summary>
        /// Id given to the placeholder tiles that AddCustomTile creates when a category has no
        /// offers. The last check in OfferElement_OnTapped skips tiles carrying this id, so tapping
        /// a placeholder opens nothing.
        /// </summary>
        private const int ID_FOR_NO_OFFER_TILE = -200;

        /// <summary>
        /// Compared with the lowercased mOfferTrade of each offer in the reply. A match sends the
        /// offer to the insurance list instead of the ORANGE or PARTNER list. Because ToLower is
        /// applied to the reply value, any capitalisation of it matches.
        /// </summary>
        private const string INSURANCE = "ubezpieczenia";

        /// <summary>
        /// "Oferta" tabs available in design
        /// </summary>
        public enum OffertTabItem
        {
            ORANGE,
            INSURANCE,
            PARTNER,
            FAVOURITE,
            NEARST,
            CODE,
            CALENDAR
        }

        #region Private fields
        /// <summary>
        /// Starts true so the derived visibility properties treat the ORANGE tab as active before
        /// the first SetTabStatus call.
        /// </summary>
        private bool _isOrangeActive = true;

        /// <summary>
        /// Set by AssentB2BCommand once the business assent has been posted. While it is false,
        /// ReloadData stops at the B2B info panel for customers in the biz segment. Nothing resets
        /// it, so it holds for the life of this instance.
        /// </summary>
        private bool _isB2BAssent;

        private bool _isCodeActive ;

        private bool _isEnableButton;

        private bool _isPartnerActive;
        private bool _isInsuranceActive;

        private bool _isNearestActive;

        private string _noDataDesc = string.Empty;

        private string _noDataTitle = string.Empty;

        /// <summary>
        /// Request body for the general offer query. PrepareOdeRequest writes it when called
        /// without a key, and GetData posts it straight after, so the two calls stay paired.
        /// </summary>
        private string _jsonContent = string.Empty;
         
        private string _errorMessageText = string.Empty;

        /// <summary>
        /// Request body for a voucher lookup. PrepareOdeRequest writes it when a key is given, and
        /// GetVoucherRData posts it; writing it never touches _jsonContent.
        /// </summary>
        private string _jsonContentVoucherR = string.Empty;

        private string _odeReverseTileKeyText = string.Empty;

        private bool _noDataVisibility;

        private bool _isFavouriteActive;

        private bool _isUnlockCodeVisible;

        private bool _isODEReversedLoading;

        private bool _isB2BAssentsInfoVisible;

        /// <summary>
        /// Guards the cleanup in OnDisappearing. Code that navigates to a child page sets it to
        /// false first, so _mainOfferItems and _lastKey survive the trip. OnDisappearing then puts
        /// it back to true, so the next disappearance clears them.
        /// </summary>
        private bool _canClearStaticData = true;

        private bool _isCalendarActive;

        /// <summary>
        /// Offer to open automatically after the next ReloadData, taken from an OffersMainBundle in
        /// Prepare. It is cleared as soon as a matching ORANGE or PARTNER tile is opened.
        /// </summary>
        private int? _calendarOfferId;
        private string _offerStatusImageSource = string.Empty;
        /// <summary>
        /// Offer id from an OfferDetailsBundle. After ReloadData it triggers
        /// NavigateToOfferDetailsFromDeepLink. While it holds a value, GoToOneClickOffer opens the
        /// summary page instead of the tabbed page.
        /// </summary>
        private int? _navigationOfferId;

        // active ODE voucher number
        private string _lastKey;

        private QuareLix.Tiles.OfferTile _mainOffer;
        /// <summary>
        /// Last position read by CheckGpsTurnOnInSystem, or null when it could not be read.
        /// CanShowOffer treats null as no offer being nearby.
        /// </summary>
        private Geocoordinate _geocoordinate;

        /// <summary>
        /// Reply to the general offer query, loaded at the end of GetData and read by ReloadData
        /// and AssentsBannerTapCommand. OnDisappearing clears it unless _canClearStaticData is
        /// false.
        /// </summary>
        private ApiOdeRootObject _mainOfferItems;
        /// <summary>
        /// Currently selected tab. Its default is the first enum member, ORANGE. The tab commands
        /// compare against it to ignore repeat taps, and SetTabStatus turns it into the Is...Active
        /// flags.
        /// </summary>
        private OffertTabItem _offertTabItem;
        private InputStatus _isStatusType;
        private bool _isAssentsBannerVisible;
        private bool _isOneClickOfferBannerVisible;

        /// <summary>
        /// Full ORANGE list built by ReloadData. It includes offers-for-you tiles and, when nothing
        /// else is present, a placeholder tile. SelectOrangeOffers filters it into the visible
        /// collections.
        /// </summary>
        private ObservableCollection<QuareLix.Tiles.OfferTile> _orangeOffers = new ObservableCollection<QuareLix.Tiles.OfferTile>();

        /// <summary>
        /// Full PARTNER list. On the PARTNER tab its item 0 becomes MainOffer and the rest are
        /// split between the start and overflow collections.
        /// </summary>
        private ObservableCollection<QuareLix.Tiles.OfferTile> _partnerOffers = new ObservableCollection<QuareLix.Tiles.OfferTile>();

        /// <summary>
        /// Full INSURANCE list, filled from offers whose trade matches INSURANCE regardless of
        /// geolocation. It is split like the PARTNER list.
        /// </summary>
        private ObservableCollection<QuareLix.Tiles.OfferTile> _insuranceOffers = new ObservableCollection<QuareLix.Tiles.OfferTile>();

        /// <summary>
        /// Up to five tiles shown under MainOffer on the PARTNER and INSURANCE tabs. The ORANGE tab
        /// always assigns an empty list here.
        /// </summary>
        private ObservableCollection<QuareLix.Tiles.OfferTile> _offersCollection= new ObservableCollection<QuareLix.Tiles.OfferTile>();

        /// <summary>
        /// The list every tab except CODE fills. It holds the whole ORANGE selection, the sixth and
        /// later partner or insurance offers, or the favourite, calendar or nearby tiles.
        /// </summary>
        private ObservableCollection<QuareLix.Tiles.OfferTile> _lastOffersCollection = new ObservableCollection<QuareLix.Tiles.OfferTile>();

        /// <summary>
        /// Holds at most one ExtraOffer tile, chosen in SelectOrangeOffers. Every other loader
        /// clears it in place.
        /// </summary>
        private ObservableCollection<QuareLix.Tiles.OfferTile> _extraOffersCollection = new ObservableCollection<QuareLix.Tiles.OfferTile>();

        #endregion

        #region Properties
        public ICommand ODEReverseCommand { get; protected set; }
        public ICommand AssentB2BCommand { get; protected set; }
        public ICommand NoAssentB2BCommand { get; protected set; }
        public ICommand ScanCodeBtnCommand { get; protected set; }
        public ICommand ShowOrangeOffers { get; protected set; }
        public ICommand ShowPartnerOffers { get; protected set; }
        public ICommand ShowInsuranceOffers { get; protected set; }
        public ICommand ShowNearOffers { get; protected set; }
        public ICommand ShowFavouriteOffers { get; protected set; }
        public ICommand ShowCodeView { get; protected set; }
        public ICommand ShowOffersInCalendar { get; protected set; }
        public ICommand AssentsBannerTapCommand { get; protected set; }
        public ICommand OneClickOfferBannerTapCommand { get; protected set; }

        /// <summary>
        /// True only on the ORANGE, PARTNER or INSURANCE tab when MainOffer is set.
        /// SelectOrangeOffers sets MainOffer to null, so in practice it shows only on PARTNER and
        /// INSURANCE.
        /// </summary>
        public bool IsMainOfferVisible
        {
            get
            {
                return (IsOrangeActive || IsPartnerActive || IsInsuranceActive) && MainOffer != null;
            }
        }

        /// <summary>
        /// The tab setters and the OfferCollection setter raise its change notification. Editing
        /// OfferCollection in place raises none, which is why the loaders assign new collections
        /// instead of changing the existing one.
        /// </summary>
        public bool IsStartCollectionVisible
        {
            get
            {
                return (IsOrangeActive || IsPartnerActive  || IsInsuranceActive) &&  OfferCollection.Any();
            }
        }
        public bool IsOrangeActive
        {
            get { return _isOrangeActive; }
            set
            {
                // Every tab setter raises the three derived visibility notifications only when
                // SetProperty reports a real change. Setting the same value again raises nothing.
                if(SetProperty(ref _isOrangeActive, value))
                {
                    OnPropertyChanged("IsMainOfferVisible");
                    OnPropertyChanged("IsStartCollectionVisible");
                    OnPropertyChanged("LastCollectionIsVisible");
                }

                     
            }
        }

        public bool IsPartnerActive
        {
            get { return _isPartnerActive; }
            set
            {
                if (SetProperty(ref _isPartnerActive, value))
                {
                    OnPropertyChanged("IsMainOfferVisible");
                    OnPropertyChanged("IsStartCollectionVisible");
                    OnPropertyChanged("LastCollectionIsVisible");
                }

                
                
            }
        }
        public bool IsNearestActive
        {
            get { return _isNearestActive; }

            set
            {
                if (SetProperty(ref _isNearestActive, value))
                {
                    OnPropertyChanged("IsMainOfferVisible");
                    OnPropertyChanged("IsStartCollectionVisible");
                    OnPropertyChanged("LastCollectionIsVisible");
                }
                
            }
        }

        public bool IsFavouriteActive
        {
            get { return _isFavouriteActive; }

            set
            {
                if (SetProperty(ref _isFavouriteActive, value))
                {
                    OnPropertyChanged("IsMainOfferVisible");
                    OnPropertyChanged("IsStartCollectionVisible");
                    OnPropertyChanged("LastCollectionIsVisible");
                }
                
            }
        }

        public bool IsCalendarActive
        {
            get { return _isCalendarActive; }

            set
            {
                if (SetProperty(ref _isCalendarActive, value))
                {
                    OnPropertyChanged("IsMainOfferVisible");
                    OnPropertyChanged("IsStartCollectionVisible");
                    OnPropertyChanged("LastCollectionIsVisible");
                }
            }
        }

        public bool IsInsuranceActive
        {
            get { return _isInsuranceActive; }
            set
            {
                if (SetProperty(ref _isInsuranceActive, value))
                {
                    OnPropertyChanged("IsMainOfferVisible");
                    OnPropertyChanged("IsStartCollectionVisible");
                    OnPropertyChanged("LastCollectionIsVisible");
                }
            }
        }

        public string NoDataTitle
        {
            get { return _noDataTitle; }
            set
            {
                SetProperty(ref _noDataTitle, value);
            }
        }

        public string NoDataDesc
        {
            get { return _noDataDesc; }
            set
            {
                SetProperty(ref _noDataDesc, value);
            }
        }

        public bool IsCodeActive
        {
            get {
                return _isCodeActive; 
            }

            set
            {
                if (SetProperty(ref _isCodeActive, value))
                {
                    OnPropertyChanged("IsMainOfferVisible");
                    OnPropertyChanged("IsStartCollectionVisible");
                    OnPropertyChanged("LastCollectionIsVisible");
                }
            }
        }

        public string OfferStatusImageSource
        {
            get
            {
                return _offerStatusImageSource;
            }

            set
            {
                SetProperty(ref _offerStatusImageSource, value);
            }
        }

        public bool IsB2BAssentsInfoVisible
        {
            get { return _isB2BAssentsInfoVisible; }
            set
            {
                SetProperty(ref _isB2BAssentsInfoVisible, value);
            }
        }

        public string ODEReverseTileKeyText
        {
            get { return _odeReverseTileKeyText; }
            set
            {
                // A new non-empty value clears any error on display, so typing after a failed
                // attempt removes the message. Assigning the same text or an empty string leaves
                // the error in place.
                if (IsErrorMessage && value != _odeReverseTileKeyText && !String.IsNullOrEmpty(value))
                {
                    ClearErrorMessages();
                }
                //To limit the length of the voucher code to 16 characters
                if (!string.IsNullOrEmpty(value) && value.Length > 16)
                {
                    // Longer values are not stored. Raising the change event while the field still
                    // holds the old text makes the bound entry fall back to it. For example, a
                    // 17-character paste leaves both the previous text and the button state
                    // unchanged.
                    OnPropertyChanged("ODEReverseTileKeyText");
                }
                else
                {
                    if (SetProperty(ref _odeReverseTileKeyText, value))
                    {
                        // The unlock button is enabled exactly when the stored key is non-empty.
                        // Setting IsEnableButton also refreshes the CanExecute state of
                        // ODEReverseCommand.
                        this.IsEnableButton = !string.IsNullOrEmpty(this.ODEReverseTileKeyText);
                    }
                }
            }
        }

        public bool NoDataVisibility
        {
            get { return _noDataVisibility; }
            set
            {
                SetProperty(ref _noDataVisibility, value);
            }
        }

        public bool IsUnlockCodeVisible
        {
            get { return _isUnlockCodeVisible; }

            set
            {
                SetProperty(ref _isUnlockCodeVisible, value);
            }
        }

        public bool IsODEReversedLoading
        {
            get { return _isODEReversedLoading; }

            set
            {
                SetProperty(ref _isODEReversedLoading, value);
            }
        }

        public bool LastCollectionIsVisible
        {
            get
            {
                // Unlike the start collection, this one can show on every tab except CODE,
                // provided it holds at least one tile.
                return (IsOrangeActive || IsInsuranceActive || IsPartnerActive || IsNearestActive || IsFavouriteActive || IsCalendarActive) && LastOfferCollection.Any();
            }
        }

        /// <summary>
        /// Offer collection categoty orange
        /// </summary>
        public ObservableCollection<OfferTile> OrangeOffers
        {
            get { return _orangeOffers; }
            set
            {
                SetProperty(ref _orangeOffers, value);
            }
        }

        /// <summary>
        /// Offer collection category partner
        /// </summary>
        public ObservableCollection<OfferTile> PartnerOffers
        {
            get { return _partnerOffers; }
            set
            {
                SetProperty(ref _partnerOffers, value);
            }
        }

        /// <summary>
        /// Offer collection category insurance
        /// </summary>
        public ObservableCollection<OfferTile> InsuranceOffer
        {
            get
            {
                return _insuranceOffers;
            }

            set
            {
                SetProperty(ref _insuranceOffers, value);
            }
        }
        

        /// <summary>
        /// Offer collection category rest
        /// </summary>
        public ObservableCollection<OfferTile> OfferCollection
        {
            get
            {
                return _offersCollection;
            }
            set
            {
               if(SetProperty(ref _offersCollection, value))
                {
                    OnPropertyChanged("IsStartCollectionVisible");
                }
            }
        }

        public ObservableCollection<OfferTile> ExtraOfferCollection
        {
            get
            {
                return _extraOffersCollection;
            }
            set
            {
                if (SetProperty(ref _extraOffersCollection, value))
                {
                    OnPropertyChanged("IsExtraOfferCollectionVisible");
                }
            }
        }

        /// <summary>
        /// Last offer in collection category rest
        /// </summary>
        public ObservableCollection<OfferTile> LastOfferCollection
        {
            get
            {
                return _lastOffersCollection;
            }
            set
            {
                if (SetProperty(ref _lastOffersCollection, value))
                {
                    OnPropertyChanged("LastCollectionIsVisible");
                }
            }
        }

        public bool IsEnableButton
        {
            get { return _isEnableButton; }

            set
            {
                // ODEReverseCommand is cast and used here without a check, so it must already
                // exist. The constructor creates it before anything assigns the key text.
                SetProperty(ref _isEnableButton, value);

                ((Command)ODEReverseCommand).ChangeCanExecute();
            }
        }

        public string ErrorMessageText
        {
            get { return _errorMessageText; }
            set
            {
                SetProperty(ref _errorMessageText, value);
                // IsErrorMessage is derived from this text, so its notification is raised by hand
                // after every assignment, even when SetProperty saw no change.
                OnPropertyChanged("IsErrorMessage");
            }
        }

        public bool IsErrorMessage
        {
            // ClearErrorMessages sets the text to null, which this treats the same as an empty
            // string.
            get { return !String.IsNullOrEmpty(this.ErrorMessageText); }
        }

        public InputStatus IsStatusType
        {
            get
            {
                return _isStatusType;
            }
            set
            {
                SetProperty(ref _isStatusType, value);
            }
        }

        /// <summary>
        /// Main orange offer
        /// </summary>
        public OfferTile MainOffer
        {
            get { return _mainOffer; }
            set
            {
                if (SetProperty(ref _mainOffer, value))
                {
                    OnPropertyChanged("IsMainOfferVisible");
                }
            }
        }

        public bool IsCodeScanningButtonVisible
        {
            // The scan button is offered only on Android and iOS; other platforms hide it.
            get { return Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS; }
        }

        public bool IsAssentsBannerVisible
        {
            get
            {
                return _isAssentsBannerVisible;
            }

            set
            {
                SetProperty(ref _isAssentsBannerVisible, value);
            }
        }

        public bool IsOneClickOfferBannerVisible
        {
            get
            {
                return _isOneClickOfferBannerVisible;
            }

            set
            {
                SetProperty(ref _isOneClickOfferBannerVisible, value);
            }
        }

        public bool IsExtraOfferCollectionVisible
        {
            get
            {
                // Only the ExtraOfferCollection setter raises a notification for this property.
                // The loaders that clear the collection in place therefore raise it themselves.
                return IsOrangeActive && ExtraOfferCollection.Any();
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Called by each tab loader with the list it put into LastOfferCollection, or with the
        /// overflow list on the PARTNER and INSURANCE tabs. It is invoked without a null check, so
        /// the view must assign it before any tab loads.
        /// </summary>
        public Action<List<OfferTile>> UpdateHeightOfListView;

        #endregion
        protected override bool HasFabInternal
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Static, so one value is shared by every instance. OnAppearing reads it after a back
        /// navigation: true retries the pending voucher key or reloads, and false shows an
        /// assents-needed alert or an error. It is reset to null once read.
        /// </summary>
        public static bool? AdditionalParameter;
    

        #region Constructor

        public OffersMainViewModel()
        {
            // Progress is on from construction until the first load finishes. The tab commands
            // check the same progress flag to drop taps while a load is running.
            IsCodeActive = false;
            ChangeViewProgressState(true);

            this.ShowOrangeOffers = new Command(async () =>
            {
                // Ignores the tap while a load is in progress or when the tab is already selected,
                // so a tab's loader never runs twice at once.
                if (ProgressVisibility || _offertTabItem == OffertTabItem.ORANGE)
                {
                    return;
                }

                _analyticsService.TrackAction("Click", "Oferta", "oferta Orange");
                // The order matters: progress goes on, the tab flags change, then the loader runs
                // and turns progress off at its end.
                this.ChangeViewProgressState(true);
                this._offertTabItem = OffertTabItem.ORANGE;
                this.SetTabStatus();
                await this.SelectOrangeOffers();
            });

            this.ShowInsuranceOffers = new Command(async () =>
            {
                if (ProgressVisibility || _offertTabItem == OffertTabItem.INSURANCE)
                {
                    return;
                }

                _analyticsService.TrackAction("Click", "Oferta", "oferta ubezpieczeniowa");
                this.ChangeViewProgressState(true);
                this._offertTabItem = OffertTabItem.INSURANCE;
                this.SetTabStatus();
                await this.SelectInsuranceOffers();
            });

            this.ShowPartnerOffers = new Command(async () =>
            {
                if (ProgressVisibility || _offertTabItem == OffertTabItem.PARTNER)
                {
                    return;
                }

                _analyticsService.TrackAction("Click", "Oferta", "oferta Partnerskie");
                this.ChangeViewProgressState(true);
                this._offertTabItem = OffertTabItem.PARTNER;
                this.SetTabStatus();
                await this.SelectPartnerOffers();
            });

            this.ShowNearOffers = new Command(async () =>
            {
                if (ProgressVisibility || _offertTabItem == OffertTabItem.NEARST)
                {
                    return;
                }

                _analyticsService.TrackAction("Click", "Oferta", "oferta w pobliżu");
                this.ChangeViewProgressState(true);
                this._offertTabItem = OffertTabItem.NEARST;
                this.SetTabStatus();
                // The old tiles are dropped before the position lookup, which waits up to 30
                // seconds, so stale results do not show in the meantime.
                this.LastOfferCollection.Clear();
                await this.SelectNearestOffers();
            });

            this.ShowFavouriteOffers = new Command(async () =>
            {
                if (ProgressVisibility || _offertTabItem == OffertTabItem.FAVOURITE)
                {
                    return;
                }

                _analyticsService.TrackAction("Click", "Oferta", "oferta ulubione");
                this.ChangeViewProgressState(true);
                this._offertTabItem = OffertTabItem.FAVOURITE;
                this.SetTabStatus();
                await this.SelectFavouriteOffers();
            });

            // Unlike the other tab commands, the calendar command records no analytics action.
            this.ShowOffersInCalendar = new Command(async () =>
            {
                if (ProgressVisibility || _offertTabItem == OffertTabItem.CALENDAR)
                {
                    return;
                }

                this.ChangeViewProgressState(true);
                this._offertTabItem = OffertTabItem.CALENDAR;
                this.SetTabStatus();
                await this.SelectOffersInCalendar();
            });

            this.ShowCodeView = new Command(() =>
            {
                if (ProgressVisibility || _offertTabItem == OffertTabItem.CODE)
                {
                    return;
                }

                _analyticsService.TrackAction("Click", "Oferta", "oferta kod promocyjny");
                // The CODE tab loads nothing, so progress is turned off at once. ShowUnlockCode
                // only empties the collections.
                this.ChangeViewProgressState(false);
                this._offertTabItem = OffertTabItem.CODE;
                this.SetTabStatus();
                this.ShowUnlockCode();
            });

            this.RefreshCommand = new Command(async () =>
            {
               await this.RefreshData();
            });

            this.AssentB2BCommand = new Command(async () =>
            {
                _analyticsService.TrackAction("Click", "Oferta", $"oferta zgody jednorazowa {"tak"}");

                // Builds a local assent object from the fixed values shown and the localized B2B
                // title and description. It is then sent as a SetAssents request for the current
                // product's mSecondApiId.
                var assent = new QuareLix.DataModel.Api.ApiRawObjects.Teldero.assent()
                {
                    assentId = "123456",
                    assentName = Str.vOMPB2BAssentTitle.Value(),
                    assentShortDesc = Str.vOMPB2BAssentDesc.Value(),
                    isLocal = "true",
                    assentStatus = "a"
                };

                var modifyAssent = new QuareLix.DataModel.Api.ApiAppObjects.Mob.SetAssents(LastUsedProduct.mSecondApiId, assent);
                // The assents cache entry is invalidated before the request, so the API layer does
                // not answer it from the cache.
                await this._apiInterface.InvalidateCache(new ApiDataTypes[] { ApiDataTypes.M_SET_ASSENTS });
                await _apiInterface.GetData(modifyAssent);

                IsB2BAssentsInfoVisible = false;
                // With the flag set, the following ReloadData passes the B2B gate instead of
                // showing the info panel again.
                _isB2BAssent = true;

                // Progress goes on and ReloadData runs again, this time continuing past the B2B
                // gate.
                ExtendedChangeViewProgressState(true);
                await ReloadData();
            });

            // Declining sends nothing and leaves the offers screen for the dashboard.
            this.NoAssentB2BCommand = new Command(() =>
            {
                _analyticsService.TrackAction("Click", "Oferta", $"oferta zgody jednorazowa {"nie"}");
                App.ShowMainScreen<DashboardPage>();
            });

            this.ODEReverseCommand = new Command(async () =>
            {
                // The key is read from the bound text at the moment of the tap. An empty text is
                // reported as an error by UnblockODEReversedOffers.
                await this.UnblockODEReversedOffers(ODEReverseTileKeyText);
            });

            this.ScanCodeBtnCommand = new Command(this.ScanOfferBarCode);

            this.AssentsBannerTapCommand = new Command(async () =>
            {
                // Does nothing until GetData has stored a reply, and again after OnDisappearing
                // has cleared it.
                if (_mainOfferItems == null)
                    return;

                var requiredAssentList = new List<ApiOdeRequiredAssentObject>();
                var assents = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;

                // Looks up each assent id the reply requires in the user's assent list. Ids that
                // are found but not accepted are collected once each; an id missing from the list
                // ends the loop and shows the default error. For example, required [5, 7, 5] with
                // 5 accepted and 7 not gives checkedAssents = [7], while required [9] with no 9 in
                // the list is unsupported. An empty or missing user list means the tap does
                // nothing.
                if (assents?.AssentList != null && assents.AssentList.Any())
                {
                    var unsupported = false;
                    var checkedAssents = new List<assent>();

                    foreach (var assentId in _mainOfferItems.assents ?? Enumerable.Empty<int>())
                    {
                        string assentIdString = assentId.ToString();

                        var assent = assents.AssentList
                                        .FirstOrDefault(x => x.assentId == assentIdString);

                        if (assent != null)
                        {
                            if (assent.assentStatus != GetAssents.ASSENT_STATUS_A
                                && checkedAssents.FirstOrDefault(y => y.assentId == assentIdString) == null)
                            {
                                checkedAssents.Add(assent);
                            }
                            continue;
                        }
                        unsupported = true;
                        break;
                    }

                    foreach (var requiredAssent in _mainOfferItems.assentList ?? Enumerable.Empty<ApiOdeRequiredAssentObject>())
                    {
                        requiredAssentList.Add(requiredAssent);
                    }

                    if (unsupported)
                    {
                        ShowDefaultError();
                        ExtendedChangeViewProgressState(false);
                        return;
                    }
                    // Keeps _mainOfferItems and _lastKey through the navigation; OnDisappearing
                    // would otherwise clear them.
                    _canClearStaticData = false;
                    await NavigationService.NavigateAsync<OdeAssentsWithIncentivePage>(new OdeAssentsBundle(checkedAssents, requiredAssentList));
                }
            });

            this.OneClickOfferBannerTapCommand = new Command(async () =>
            {
                _analyticsService.TrackAction("Click", null, $"Oferta szczegóły zastępcza OoC");
                await NavigationService.NavigateAsync<OneClickOfferBannerPage>();
            });

            // Holds the request objects GetData sends. It starts empty, so the first GetData for a
            // logged-in user creates the assents and addresses requests.
            jsonCmsContentList = new List<ApiBaseObject>();

            _defaultPageTag = QuareLix.Utils.GlobalSettings.OFFER_TAG;

        }
        #endregion

        #region Methods

        /// <summary>
        /// The bundle's type alone decides what is stored. An OffersMainBundle sets the calendar
        /// offer to open, and an OfferDetailsBundle sets the deep-link offer. Any other bundle,
        /// including null, leaves both fields as they were.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            switch (bundle)
            {
                case OffersMainBundle offerBundle:
                    _calendarOfferId = offerBundle.CalendarOfferId;
                    break;

                case OfferDetailsBundle offerBundle:
                    _navigationOfferId = offerBundle.OfferId;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Select offers : orange,o2, virgin
        /// </summary>
        private async Task SelectOrangeOffers()
        {

            // Builds the ORANGE tab from OrangeOffers in stages. It picks one ExtraOffer, derives
            // a grouped one-click set from stored transactions, and otherwise falls back to
            // grouped-other, acquisition and, when allowed, retention tiles. If none of the chosen
            // tiles is grouped, it appends the ordinary tiles. Everything ends up in
            // LastOfferCollection, sorted by priority.
            ShowNoData(false);
            IsOneClickOfferBannerVisible = false;

            var offers = new List<OfferTile>();

            // Keeps the single highest-priority ExtraOffer. For example, extra offers with
            // priorities 3, 7 and 7 give one tile of priority 7: the first of the two in
            // OrangeOffers order, because OrderByDescending is stable. With no extra offers the
            // collection is empty.
            var specialOffers = this.OrangeOffers.Where(o => o.Type == OfferType.ExtraOffer)?.OrderByDescending(i => i.Priority).ToList();
            this.ExtraOfferCollection = new ObservableCollection<OfferTile>(specialOffers.Where(o => o.Priority == specialOffers.Max(p => p.Priority)).Take(1));

            // MainOffer is not used on the ORANGE tab, which keeps IsMainOfferVisible false here.
            this.MainOffer = null;

            List<OfferTile> groupedOffersCollection = new List<OfferTile>();

            // One-click transactions stored on the device decide which grouped tiles are offered.
            List<OneClickOfferTransaction> retentionTransactions = await _dataBase.ReadTable<OneClickOfferTransaction>();

            // When any stored transaction is more than three days old, the list read here is
            // passed to Remove. The loops below still work on the in-memory list.
            if (retentionTransactions.Any(t => (DateTime.Now - t.Date).TotalDays > 3))
            {
                await _dataBase.Remove(retentionTransactions);
            }

            // Each transaction replaces groupedOffersCollection, so with several transactions the
            // last one whose type has a case wins; types without a case leave the set unchanged.
            // For example, a OneClickOfferRetention row followed by a OneClickRetentionVoiceTo4U
            // row leaves only the GroupedOther tiles.
            foreach (var transaction in retentionTransactions)
            {
                switch (transaction.Type)
                {
                    case OfferType.OneClickOfferRetention:
                    case OfferType.OneClickOfferTariff:
                        groupedOffersCollection = OrangeOffers.Where(
                        o => o.Type.IsOneOf(OfferType.GroupedOther, OfferType.GroupedRetentionOneClickOfferLove, OfferType.GroupedAcqusitionOneClickOfferVoice)).ToList();
                        break;
                    case OfferType.OneClickRetentionVoiceTo2U:
                        groupedOffersCollection = OrangeOffers.Where(
                        o => o.Type.IsOneOf(OfferType.GroupedOther, OfferType.GroupedRetentionOneClickOfferLove)).ToList();
                        break;
                    case OfferType.OneClickRetention2U:
                    case OfferType.OneClickRetention2UNewSpeed:
                        // This case keeps every ORANGE tile except
                        // GroupedRetentionOneClickOfferLove, so ungrouped and extra tiles stay in
                        // the set too.
                        groupedOffersCollection = OrangeOffers.Where(
                        o => o.Type != OfferType.GroupedRetentionOneClickOfferLove).ToList();
                        break;
                    case OfferType.OneClickRetentionVoiceTo4U:
                        groupedOffersCollection = OrangeOffers.Where(
                        o => o.Type.IsOneOf(OfferType.GroupedOther)).ToList();
                        break;
                }
            }

            List<OneClickOfferAcquisitionTransaction> acquisitionTransactions = await _dataBase.ReadTable<OneClickOfferAcquisitionTransaction>();

            // Acquisition transactions either narrow an existing grouped set or seed an empty one.
            // Narrowing removes the acquisition groups, and for the To2U and To4U types also one
            // retention group. Seeding takes GroupedOther plus one or both retention groups from
            // OrangeOffers.
            foreach (var transaction in acquisitionTransactions)
            {
                if (groupedOffersCollection.Any())
                {
                    switch (transaction.Type)
                    {
                        case OfferType.OneClickOfferAcquisition:
                        case OfferType.OneClickOfferTariffAcquisition:
                            groupedOffersCollection = groupedOffersCollection.Where(
                            o => (o.Type != OfferType.GroupedAcqusitionOneClickOfferLove) &&
                            (o.Type != OfferType.GroupedAcqusitionOneClickOfferVoice)).ToList();
                            break;
                        case OfferType.OneClickOfferAcquisitionTo2U:
                            groupedOffersCollection = groupedOffersCollection.Where(
                            o => (o.Type != OfferType.GroupedRetentionOneClickOfferVoice) &&
                            (o.Type != OfferType.GroupedAcqusitionOneClickOfferLove) &&
                            (o.Type != OfferType.GroupedAcqusitionOneClickOfferVoice)).ToList();
                            break;
                        case OfferType.OneClickOfferAcquisitionTo4U:
                            groupedOffersCollection = groupedOffersCollection.Where(
                            o => (o.Type != OfferType.GroupedAcqusitionOneClickOfferLove) &&
                            (o.Type != OfferType.GroupedAcqusitionOneClickOfferVoice) &&
                            (o.Type != OfferType.GroupedRetentionOneClickOfferLove)).ToList();
                            break;
                    }
                }
                else
                {
                    switch (transaction.Type)
                    {
                        case OfferType.OneClickOfferAcquisition:
                        case OfferType.OneClickOfferTariffAcquisition:
                            groupedOffersCollection = OrangeOffers.Where(
                     o => o.Type.IsOneOf(OfferType.GroupedOther, OfferType.GroupedRetentionOneClickOfferVoice, OfferType.GroupedRetentionOneClickOfferLove)).ToList();
                            break;
                        case OfferType.OneClickOfferAcquisitionTo2U:
                            groupedOffersCollection = OrangeOffers.Where(
                            o => o.Type.IsOneOf(OfferType.GroupedOther, OfferType.GroupedRetentionOneClickOfferLove)).ToList();
                            break;
                        case OfferType.OneClickOfferAcquisitionTo4U:
                            groupedOffersCollection = OrangeOffers.Where(
                            o => o.Type.IsOneOf(OfferType.GroupedOther, OfferType.GroupedRetentionOneClickOfferVoice)).ToList();
                            break;
                    }
                }
            }

            // A non-empty grouped set is shown as it is, highest priority first. It keeps at most
            // one GroupedRetentionOneClickOfferVoice tile, which is the first one met and
            // therefore the highest-priority one.
            if (groupedOffersCollection.Any())
            {
                foreach (OfferTile offerTile in groupedOffersCollection.OrderByDescending(i => i.Priority))
                {
                    if (offerTile.Type == OfferType.GroupedRetentionOneClickOfferVoice)
                    {
                        if (!offers.Where(o => o.Type == OfferType.GroupedRetentionOneClickOfferVoice).Any())
                            offers.Add(offerTile);
                    }
                    else
                        offers.Add(offerTile);
                }

                _analyticsService.TrackView("Oferta one click - ekran listy ofert");

            }
            else
            {
                // Without a grouped set, the list is built from the GroupedOther tiles and then
                // the grouped acquisition tiles. When there are no grouped acquisition tiles, the
                // single one-click acquisition tiles are used instead.
                foreach (OfferTile offerTile in OrangeOffers.Where(o => o.Type == OfferType.GroupedOther).ToList())
                {
                    offers.Add(offerTile);
                }

                var acqusitionOffers = OrangeOffers.Where(
                o => o.Type.IsOneOf(OfferType.GroupedAcqusitionOneClickOfferLove, OfferType.GroupedAcqusitionOneClickOfferVoice)).ToList();

                if (!acqusitionOffers.Any())
                    acqusitionOffers = OrangeOffers.Where(
                        o => o.Type.IsOneOf(OfferType.OneClickOfferAcquisition, OfferType.OneClickOfferAcquisitionTo2U, OfferType.OneClickOfferAcquisitionTo4U, OfferType.OneClickOfferTariffAcquisition)).ToList();

                foreach (OfferTile offerTile in acqusitionOffers)
                {
                    offers.Add(offerTile);
                }

                // Retention tiles are added only when OffersHelper.CanShowOneClickOffers agrees.
                // They are ordered by priority before being added, and the voice group again
                // contributes a single tile.
                if (await OffersHelper.CanShowOneClickOffers(_apiInterface, _dataBase))
                {
                    ObservableCollection<OfferTile> retentionOffers = new ObservableCollection<OfferTile>(OrangeOffers.Where(
                    o => o.Type.IsOneOf(OfferType.GroupedRetentionOneClickOfferLove, OfferType.GroupedRetentionOneClickOfferVoice)).OrderByDescending(i => i.Priority));

                    // if no grouped offer available => show one click offer one by one                 
                    if (!retentionOffers.Any())
                    {
                        retentionOffers = new ObservableCollection<OfferTile>(OrangeOffers.Where(
                  o => o.Type.IsOneOf(OfferType.OneClickOfferTariff, OfferType.OneClickRetention2U, OfferType.OneClickOfferRetention, OfferType.OneClickRetentionVoiceTo2U, OfferType.OneClickRetentionVoiceTo4U, OfferType.OneClickRetention2UNewSpeed)).OrderByDescending(i => i.Priority));
                    }

                    foreach (OfferTile offerTile in retentionOffers)
                    {
                        if (offerTile.Type == OfferType.GroupedRetentionOneClickOfferVoice)
                        {
                            if (!offers.Where(o => o.Type == OfferType.GroupedRetentionOneClickOfferVoice).Any()) //Adding only one tile for RetentionOneClickOfferVoice.
                                offers.Add(offerTile);
                        }
                        else
                            offers.Add(offerTile);
                    }
                }

                _analyticsService.TrackView("Oferta one click - ekran listy ofert");
            }
   
            // The banner check receives the list before the ordinary tiles are appended below, so
            // it sees only the one-click selection. An empty selection is one of its conditions.
            var shouldShowOneClickOfferBanner = await this.CanShowOneClickOfferBanner(offers);
            this.IsOneClickOfferBannerVisible = shouldShowOneClickOfferBanner;
            if(IsOneClickOfferBannerVisible)
            {
                this._analyticsService.TrackAction("Click", null, $"Oferta zastępcza OoC widoczna");
            }

            // IsGrouped comes from the offer's IsGroupedOffer flag, not from its Type. When no
            // chosen tile carries it, every ORANGE tile that is neither one of the listed grouped
            // types nor an ExtraOffer is appended, with duplicates detected by OfferId.
            if (!offers.Where(o => o.IsGrouped).Any())
            {
                // Add grouped offers only if can't show any from available
                foreach (var offerTile in OrangeOffers
                    .Where(o => !o.Type.IsOneOf(OfferType.GroupedAcqusitionOneClickOfferLove, OfferType.GroupedAcqusitionOneClickOfferVoice,
                        OfferType.GroupedRetentionOneClickOfferLove, OfferType.GroupedRetentionOneClickOfferVoice, OfferType.GroupedOther, OfferType.ExtraOffer)))
                {
                    if (!offers.Where(o => o.OfferId == offerTile.OfferId).Any())
                    {
                        offers.Add(offerTile);
                    }
                }
            }

            List<OfferTile> orangeOfferCollection = new List<OfferTile>();
            List<OfferTile> partnerOfferCollection = new List<OfferTile>();

            // The final order is by priority, highest first, across all the sources added above.
            offers = offers.OrderByDescending(i => i.Priority).ToList();

            if(offers.Any())
            {
                // Every tile goes into LastOfferCollection, and OfferCollection receives an empty
                // list. On this tab IsStartCollectionVisible therefore stays false and only the
                // last collection can show.
                for (int i = 0; i < offers.Count(); i++)
                {
                    orangeOfferCollection.Add(offers[i]);
                }
            }

            LastOfferCollection = new ObservableCollection<OfferTile>(orangeOfferCollection);
            OfferCollection = new ObservableCollection<OfferTile>(partnerOfferCollection);

            UpdateHeightOfListView(orangeOfferCollection);

            await Task.Delay(50);

            ChangeViewProgressState(false);
        }


        /// <summary>
        /// Shows defined number of offers, from category "Partnerskie" 
        /// </summary>
        private async Task SelectPartnerOffers()
        {
            // Splits PartnerOffers by index: item 0 becomes MainOffer, items 1 to 5 go to
            // OfferCollection and items 6 onward to LastOfferCollection. For example, 8 tiles give
            // MainOffer [0], start tiles [1..5] and more tiles [6, 7]; a single tile gives only
            // MainOffer. Only the overflow list is passed to UpdateHeightOfListView.
            ShowNoData(false);
            this.MainOffer = this.PartnerOffers.FirstOrDefault();
            IsOneClickOfferBannerVisible = false;
            // Clearing in place bypasses the ExtraOfferCollection setter, so the visibility
            // notification is raised by hand.
            ExtraOfferCollection.Clear();
            OnPropertyChanged("IsExtraOfferCollectionVisible");
            var offers = new List<OfferTile>();
            var partnerMoreCollection = new List<OfferTile>();
            if (PartnerOffers.Any())
            {
                for (var i = 1; i < PartnerOffers.Count(); i++)
                {
                    if (i < 6)
                    {
                        offers.Add(PartnerOffers[i]);
                    }

                    if (i > 5)
                    {
                        partnerMoreCollection.Add(PartnerOffers[i]);
                    }

                }
            }
            LastOfferCollection = new ObservableCollection<OfferTile>(partnerMoreCollection);

            OfferCollection = new ObservableCollection<OfferTile>(offers);
            UpdateHeightOfListView(partnerMoreCollection);
            await Task.Delay(50);
            ChangeViewProgressState(false);

        }

        /// <summary>
        /// Shows defined number of offers, from category "ubezpieczenia"
        /// </summary>
        private async Task SelectInsuranceOffers()
        {
            // Uses the same index split as SelectPartnerOffers: item 0 is MainOffer, items 1 to 5
            // are the start tiles, and later items go to the overflow list.
            ShowNoData(false);
            this.MainOffer = this.InsuranceOffer.FirstOrDefault();
            IsOneClickOfferBannerVisible = false;
            ExtraOfferCollection.Clear();
            OnPropertyChanged("IsExtraOfferCollectionVisible");
            var offers = new List<OfferTile>();
            var partnerMoreCollection = new List<OfferTile>();
            if (InsuranceOffer.Any())
            {
                for (var i = 1; i < InsuranceOffer.Count(); i++)
                {
                    if (i < 6)
                    {
                        offers.Add(InsuranceOffer[i]);
                    }

                    if (i > 5)
                    {
                        partnerMoreCollection.Add(InsuranceOffer[i]);
                    }

                }
            }
            LastOfferCollection = new ObservableCollection<OfferTile>(partnerMoreCollection);

            OfferCollection = new ObservableCollection<OfferTile>(offers);

            // Shows the insurance empty texts when the list has no tiles. After a 404 reply,
            // ReloadData puts a placeholder into this list, so the count is 1 and the panel stays
            // hidden.
            this.ShowNoData(this.InsuranceOffer.Count == 0, Str.PAGE_OFFERSMAIN_INSURANCE_EMPTY_TITLE.Value(), Str.PAGE_OFFERSMAIN_INSURANCE_EMPTY_DESCRIPTION.Value());            
            
            UpdateHeightOfListView(partnerMoreCollection);
            await Task.Delay(50);
            ChangeViewProgressState(false);

        }

        private async Task SelectNearestOffers()
        {
            IsOneClickOfferBannerVisible = false;
            ExtraOfferCollection.Clear();
            OnPropertyChanged("IsExtraOfferCollectionVisible");
            // Progress stays on through the position lookup and any settings alert. It is turned
            // off only when CheckGpsTurnOnInSystem returns.
            ChangeViewProgressState(true);
            await CheckGpsTurnOnInSystem();
            ChangeViewProgressState(false);
        }

        private async Task SelectOffersInCalendar()
        {
            IsOneClickOfferBannerVisible = false;
            ExtraOfferCollection.Clear();
            OnPropertyChanged("IsExtraOfferCollectionVisible");

            // Tiles come from the local offer table, not from the server reply, so stored calendar
            // entries show even when the current reply no longer lists them. The table is walked
            // from its last row to its first, so tiles appear in reverse table order.
            var appObjects = await _dataBase.ReadTable<AppObjectOfferProduct>();

            var groupOrange = new List<OfferTile>();

            if (appObjects != null && appObjects.Any())
            {
                for (var i = appObjects.Count - 1; i >= 0; i--)
                {
                    var offer = appObjects[i];
                    if (!offer.IsInCalendar)
                    {
                        continue;
                    }

                    AddOfferTile(groupOrange, offer, appObjects);
                }
            }

            // Tiles built here need their own tap commands, because ReloadData wires only the
            // tiles in its three stored lists.
            foreach (OfferTile item in groupOrange)
            {
                item.TapCommand = new Command(obj =>
                {
                    var offer = item;
                    if (offer != null)
                    {
                        this.OfferElement_OnTapped(offer);
                    }
                });
            }

            LastOfferCollection = new ObservableCollection<OfferTile>(groupOrange);
            UpdateHeightOfListView(groupOrange);
            ShowNoData(LastOfferCollection.Count == 0, Str.CalendarTabTitle.Value(), Str.CalendarTabDescription.Value());
            ChangeViewProgressState(false);
        }

        private void ShowNoData(bool showNoData, string title = "", string description = "")
        {
            // Passing false hides the panel and leaves the title and text untouched. Passing true
            // with an empty title or description falls back to the generic no-data strings.
            if (!showNoData)
            {
                this.NoDataVisibility = false;
                return;
            }

            if (String.IsNullOrEmpty(title))
            {
                title = Str.TILEINFO_NO_DATA_TITLE.Value();
            }

            if (String.IsNullOrEmpty(description))
            {
                description = Str.TILEINFO_NO_DATA_CONTENT.Value();
            }

            this.NoDataTitle = title;
            this.NoDataDesc = description;

            this.NoDataVisibility = showNoData;
        }

        private async Task SelectFavouriteOffers()
        {

            IsOneClickOfferBannerVisible = false;
            ExtraOfferCollection.Clear();
            OnPropertyChanged("IsExtraOfferCollectionVisible");

            var appObjects = await _dataBase.ReadTable<AppObjectOfferProduct>();

            var groupOrange = new List<OfferTile>();

            // ordersDisabled reads SzoFromConfiguration. A row flagged mIsSrodaZOrange is kept
            // only when that setting is true, a logged-in account uses LoginType.o2, and the row's
            // decrypted SZOIdentifier equals the current product's mSecondApiId. Any other such
            // row is skipped before the IsSaved check.
            var ordersDisabled = QuareLix.Utils.MOSetting.SzoFromConfiguration;

            if (appObjects != null && appObjects.Any())
            {
                for (var i = appObjects.Count - 1; i >= 0; i--)
                {
                    var offer = appObjects[i];
                
                    if (offer.mIsSrodaZOrange)
                    {
                        if(ordersDisabled && (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount) && _userManager.ActiveUser.mLoginType == LoginType.o2 && offer.SZOIdentifier.DecryptString() == LastUsedProduct.mSecondApiId)
                        {
                            Log.d(this, "Can add Środy z Orange");
                        }
                        else
                        {
                            Log.d(this, "Can not add Środy z Orange");
                            continue;
                        }
                    }

                    // Only rows marked as saved become tiles here, so calendar-only rows stay out
                    // of the favourite list.
                    if (offer.IsSaved)
                    {
                        AddOfferTile(groupOrange, offer, appObjects);
                    }
                }
            }

            foreach (OfferTile item in groupOrange)
            {
                item.TapCommand = new Command(obj =>
                {
                    var offer = item;
                    if (offer != null)
                    {
                        this.OfferElement_OnTapped(offer);
                    }
                });
            }

            LastOfferCollection = new ObservableCollection<OfferTile>(groupOrange);
            UpdateHeightOfListView(groupOrange);
            this.ShowNoData(LastOfferCollection.Count == 0, Str.vOMPSavedNoDataTitleText.Value(), Str.vOMPSavedNoDataContentText.Value());            
            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Replaces both collections with empty ones, which raises the derived visibility
        /// notifications through their setters, and hides the no-data panel.
        /// </summary>
        private void ShowUnlockCode()
        {
            this.LastOfferCollection = new ObservableCollection<OfferTile>();
            this.OfferCollection = new ObservableCollection<OfferTile>();
            this.ShowNoData(false);
        }

        #region Override

        public override bool HardwareButtons_BackPressed()
        {
            // The analytics action is recorded on every back press. When the base handler returns
            // true, the app switches to the dashboard; false is returned in both cases.
            this._analyticsService.TrackAction("Click", "Oferta", $"oferta zgody anuluj/wyjdź");
            if (base.HardwareButtons_BackPressed())
            {
                App.ShowMainScreen<DashboardPage>();
                return false;
            }
            return false;
        }

        #endregion

        #region Utils

        public static string GetOfferDateDescription(DateTime? startDate, DateTime? endDate)
        {
            // A future start takes precedence over the end date: the text counts whole days until
            // the start, truncated, using LocalizeNumerals' plural forms. Otherwise a past end
            // gives the outdated text, 1 or fewer whole days left gives the today text, and
            // anything longer gives the days text. For example, 2.7 days left gives days = 2 and
            // the days text, and 1.9 days gives 1 and the today text. No dates at all gives an
            // empty string.
            DateTime now = DateTime.Now;

            if (startDate.HasValue && startDate.Value > now)
            {
                return ((int)((startDate.Value - now).TotalDays)).LocalizeNumerals(Str.OCPIOfferInFutureOne.Value(), Str.OCPIOfferInFutureOther.Value(), Str.OCPIOfferInFutureFew.Value());
            }

            if (endDate.HasValue)
            {
                if (now > endDate.Value)
                {
                    return Str.OCPIOfferOutdated.Value();
                }

                int days = (int)(endDate.Value - now).TotalDays;
                if (days <= 1)
                {
                    return Str.OCPIOfferToday.Value();
                }
                else
                {
                    return Str.OCPIOfferXDays.Value(days);
                }
            }

            return String.Empty;
        }

        #endregion      

        bool IsB2B()
        {
            // Reads the cached contract data without fetching it. The result counts when its error
            // code is 0 or when it is flagged as cached data, and the customer must then be in the
            // biz segment. A missing result or customer gives false.
            GetContractData GetContractDataItems =
              _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;

            if (GetContractDataItems != null)
            {
                if (GetContractDataItems.ApiDataError.ErrorCode == 0 || GetContractDataItems.ApiDataError.CachedData)
                {
                    if (GetContractDataItems.Customer != null)
                    {
                        if (GetContractDataItems.Customer.segment.Equals(customerSegment.biz))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        bool IsB2BAndNoLoyal()
        {
            // Uses the same source and acceptance rule as IsB2B, and also requires an empty
            // legalFormId. ReloadData and OnAppearing redirect such customers to LoyalPage.
            GetContractData GetContractDataItems =
              _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;

            if (GetContractDataItems != null)
            {
                if (GetContractDataItems?.Customer != null)
                {
                    if (GetContractDataItems.ApiDataError.ErrorCode == 0 || GetContractDataItems.ApiDataError.CachedData)
                    {
                        var b2b = GetContractDataItems.Customer.segment.Equals(customerSegment.biz);
                        var isLoyal = string.IsNullOrEmpty(GetContractDataItems.Customer.legalFormId);

                        if (b2b && isLoyal)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        async Task<bool> CanShowOneClickOfferBanner(List<OfferTile> offers)
        {
            // Returns true only when every check passes, in this order. The contract data must be
            // usable, and a loyalty end date must be present and at most DAYS_OFFER_READY days
            // away. There must be no stored one-click transaction from the last three days and an
            // empty selection from SelectOrangeOffers. Finally, OrangeOffers must hold no single
            // one-click tile.
            var GetContractDataItems =
              _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
            if (GetContractDataItems == null || (GetContractDataItems.ApiDataError.ErrorCode != 0 && !GetContractDataItems.ApiDataError.CachedData)) return false;

            // 1 - check RB contract end
            var endDateStr = GetContractDataItems.GetLoyaltyEndDate;
            if (string.IsNullOrEmpty(endDateStr)) return false;
            // Convert.ToDateTime parses with the current culture and throws on text it cannot
            // parse. Only the date parts are compared. A past end date gives a negative difference
            // and passes. For example, an end date 10 days ahead passes whenever DAYS_OFFER_READY
            // is 10 or more.
            var contractEndDate = Convert.ToDateTime(endDateStr);
            contractEndDate = contractEndDate.Date;
            if (contractEndDate.Subtract(DateTime.Now.Date).TotalDays > GlobalSettings.DAYS_OFFER_READY) return false;

            // 2 - check activation number
            var transactions = await this._dataBase.ReadTable<OneClickOfferTransaction>();
            // A transaction from the last three days hides the banner. Stale transactions are
            // removed in SelectOrangeOffers.
            if (transactions.Any(t => (DateTime.Now - t.Date).TotalDays <= 3)) return false;

            // 3 - check visibility
            if (offers.Any()) return false;

            // 4 - check OoC offer
            if (OrangeOffers
                .Where(o => o.Type.IsOneOf(OfferType.OneClickOfferAcquisition, OfferType.OneClickOfferTariff,
                    OfferType.OneClickOfferTariffAcquisition, OfferType.OneClickRetention2U, OfferType.OneClickRetentionVoiceTo2U,
                    OfferType.OneClickRetentionVoiceTo4U, OfferType.OneClickRetention2UNewSpeed,
                    OfferType.OneClickOfferAcquisitionTo2U, OfferType.OneClickOfferAcquisitionTo4U)).ToList().Any()) return false;


            return true;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            // The base class runs first. What happens next depends on how the page was reached: a
            // fresh appearance resets the tab flags and refreshes everything, while a back
            // navigation either handles a voucher outcome or only refreshes saved markers.
            await base.OnAppearing(navigationInParams);

            // When IsFromAccountCodeTile is set, it is cleared and this appearance does nothing
            // more.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            // B2B customers with an empty legalFormId are sent to LoyalPage, and the previous page
            // is removed from the navigation stack. This check runs before any other loading.
            if (IsB2BAndNoLoyal())
            {
                 await NavigationService.NavigateAsync<LoyalPage>(new DataBundle<bool>(true));
                 RemovePreviousPageFromNavigationStack();

                 return;
            }

            if (IsBack)
            {
                if (AdditionalParameter.HasValue)
                {
                    if (AdditionalParameter == true)
                    {
                        AdditionalParameter = null;
                        ExtendedChangeViewProgressState(true);

                        // _lastKey is still set only when the voucher flow left for the assents
                        // page, because OnDisappearing kept it. The retry repeats the lookup with
                        // the same key and returns, leaving any further loading to that flow.
                        if(_lastKey != null)
                        {
                            await UnblockODEReversedOffers(_lastKey);
                            return;
                        }
                        else
                        {
                            // Without a pending key the page fetches fresh data. The ReloadData
                            // call below then rebuilds the tiles.
                            await GetData();
                        }
                    }
                    else
                    {
                        AdditionalParameter = null;

                        // A false outcome with a pending key drops the key, tells the user assents
                        // are needed and then reloads. Without a pending key, the default error
                        // shows and nothing is reloaded.
                        if(_lastKey != null)
                        {
                            _lastKey = null;
                            await DisplayAlert(Str.OCPINeededAssents.Value(), null);
                        }
                        else
                        {
                            ExtendedChangeViewProgressState(false);
                            ShowDefaultError();
                            return;
                        }
                    }
                    await ReloadData();

                    return;
                }

                // A plain back navigation keeps the tiles and only refreshes their saved markers
                // from the local table.
                await CheckOfferIsSavedStatus();
            }
            else
            {
                ExtendedChangeViewProgressState(true);
                SetTabStatus();
                await RefreshData();
            }
        }

        private async Task CheckOfferIsSavedStatus()
        {
            // Recomputes IsSaved for the stored ORANGE and PARTNER tiles from the local offer
            // table, skipping offers-for-you tiles. The page-level OfferStatusImageSource ends up
            // with the state of the last tile processed.
            var apiObjects = await _dataBase.ReadTable<QuareLix.DataModel.Api.ApiJson.ODE.AppObjectOfferProduct>();

            if (OrangeOffers != null)
            {
                foreach (var item in OrangeOffers)
                {
                    if (item.IsOfferForYou)
                        continue;

                    item.IsSaved = apiObjects.FirstOrDefault(x => x.OfferId == item.OfferId && x.IsSaved) != null;
                    UpdateOrangeOfferCornerStatus(item);
                }
            }

            if (PartnerOffers != null)
            {
                foreach (var item in PartnerOffers)
                {
                    item.IsSaved = apiObjects.FirstOrDefault(x => x.OfferId == item.OfferId && x.IsSaved) != null;
                    UpdatePartnerOfferCornerStatus(item);
                }
            }

            // On the FAVOURITE or CALENDAR tab, the last list is rebuilt from the table. A row
            // qualifies by IsInCalendar on the calendar tab and by IsSaved on the favourite tab.
            // Unlike SelectOffersInCalendar, the mIsSrodaZOrange filter applies here to both tabs,
            // and both use the saved-offer no-data texts.
            if (IsFavouriteActive || IsCalendarActive)
            {
                var groupOrange = new List<OfferTile>();

                var ordersDisabled = QuareLix.Utils.MOSetting.SzoFromConfiguration;

                if (apiObjects != null && apiObjects.Count > 0)
                {
                    for (var i = apiObjects.Count - 1; i >= 0; i--)
                    {
                        var offer = apiObjects[i];
                        
                        if (offer.mIsSrodaZOrange)
                        {
                            if (ordersDisabled && (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount)
                                && _userManager.ActiveUser.mLoginType == LoginType.o2 && offer.SZOIdentifier.DecryptString() == LastUsedProduct.mSecondApiId)
                            {
                                Log.d(this, "Can add Środy z Orange");
                            }
                            else
                            {
                                Log.d(this, "Can not add Środy z Orange");
                                continue;
                            }
                        }

                        if (offer.IsInCalendar && IsCalendarActive)
                        {
                            AddOfferTile(groupOrange, offer, apiObjects);
                        }
                        else if (offer.IsSaved && IsFavouriteActive)
                        {
                            AddOfferTile(groupOrange, offer, apiObjects);
                        }
                    }
                }

                foreach (OfferTile item in groupOrange)
                {
                    item.TapCommand = new Command(obj =>
                    {
                        var offer = item;
                        if (offer != null)
                        {
                            this.OfferElement_OnTapped(offer);
                        }
                    });
                }

                LastOfferCollection = new ObservableCollection<OfferTile>(groupOrange);
                ShowNoData(LastOfferCollection.Count == 0, Str.vOMPSavedNoDataTitleText.Value(), Str.vOMPSavedNoDataContentText.Value());
                UpdateHeightOfListView(groupOrange);
            }
        }

        /// <summary>
        /// Sets the same image name on the tile and on the page. After a loop, the page property
        /// therefore reflects the last tile.
        /// </summary>
        private void UpdateOrangeOfferCornerStatus(OfferTile offer)
        {
            if (offer.IsSaved)
            {
                OfferStatusImageSource = "favorite_on";
                offer.OfferStatusImageSource = "favorite_on";
            }
            else
            {
                OfferStatusImageSource = "favorite_off";
                offer.OfferStatusImageSource = "favorite_off";
            }
        }

        private void UpdatePartnerOfferCornerStatus(OfferTile offer)
        {
            if (offer.IsSaved)
            {
                OfferStatusImageSource = "partnerskie_blue_saved";
                offer.OfferStatusImageSource = "partnerskie_blue_saved";
            }
            else
            {
                OfferStatusImageSource = "partnerskie_blue";
                offer.OfferStatusImageSource = "partnerskie_blue";
            }
        }

        /// <summary>
        /// Shown by ReloadData to biz-segment customers until _isB2BAssent is set. AssentB2BCommand
        /// hides it, and NoAssentB2BCommand leaves the screen.
        /// </summary>
        private void ShowB2BAssentInfo()
        {
            IsB2BAssentsInfoVisible = true;
        }

        internal override void OnDisappearing()
        {
            // Clearing is skipped exactly once after a navigation that set _canClearStaticData to
            // false, and the flag is then restored. For example, opening an offer keeps the reply
            // while the details page is shown, but leaving for another screen later clears it.
            base.OnDisappearing();

            if (_canClearStaticData)
            {
                _mainOfferItems = null;
                _lastKey = null;
            }
            else
            {
                _canClearStaticData = true;
            }
        }

        #region Overrides

        internal override async Task OnFabItem4Pressed(bool isOffer = false, string code = "")
        {
            // Both FAB overrides pass true for isOffer whatever the caller gave. The code argument
            // of item 4 is not passed on.
            await base.OnFabItem4Pressed(true);
        }

        internal override Task OnFabItem3Pressed(bool isOffer = false)
        {
            return base.OnFabItem3Pressed(true);
        }

        /// <summary>
        /// Async assent data and navigate
        /// </summary>
        /// <param name="key"></param>
        public async Task UnblockODEReversedOffers(string key)
        {
            // Only an exactly empty string is rejected up front. The key is stored in _lastKey
            // before the lookup, so OnAppearing can retry it after the assents page. The reply is
            // read back from the API cache right after the post.
            this.ClearErrorMessages();
            if (key == string.Empty)
            {
                this.ShowODEVoucherRError(Str.ODEReverseCodeError.Value(), InputStatus.ValidationNegative);
                return;
            }

            IsODEReversedLoading = true;

            _lastKey = key;
            await GetVoucherRData(key);

            var odeItem = (ApiOdeRootObjectVoucher)_apiInterface.LoadData<ApiOdeRootObjectVoucher>();
            // A missing reply takes neither branch.
            if (odeItem != null && odeItem.HttpStatus == 200)
            {
                // A logged-in user with required assents goes to the assents page, even if the
                // reply also carries offers. Offers are saved only when no assents are listed or
                // the user is logged out.
                if (odeItem?.assents != null && odeItem.assents.Any() && IsLoggedUser())
                {
                    var requiredAssentList = new List<ApiOdeRequiredAssentObject>();

                    var neededAssentsList = new List<assent>();
                    var assents = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;

                    ShowError(assents, false);

                    // _pendingCodeAccountQuestion comes from the base class. When it is set, the
                    // account code question is shown before the assent check, with
                    // _canClearStaticData false so that a disappearance keeps the key.
                    if ( _pendingCodeAccountQuestion )
                    {
                        _canClearStaticData = false;
                        await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
                    }

                    // A missing or failed assents result ends the attempt early. The typed key and
                    // _lastKey stay as they are, because the cleanup at the end of this method is
                    // not reached.
                    if (assents == null ||
                        ( assents.ApiDataError != null && assents.ApiDataError.ErrorCode != 0 ))
                    {
                        this.ExtendedChangeViewProgressState(false);
                        IsODEReversedLoading = false;
                        return;
                    }
                    else if (assents?.AssentList != null && assents.AssentList.Any())
                    {
                        var unsupported = false;
                        // Uses the same matching as AssentsBannerTapCommand: ids that are not yet
                        // accepted are collected once each. Any id absent from the user's list
                        // aborts with the generic voucher error, and _lastKey is again kept.
                        foreach (var assentId in odeItem.assents)
                        {
                            string assentIdString = assentId.ToString();

                            var assent = assents.AssentList
                                .FirstOrDefault(x => x.assentId == assentIdString);

                            if (assent != null)
                            {
                                if (assent.assentStatus != GetAssents.ASSENT_STATUS_A
                                    && neededAssentsList.FirstOrDefault(y => y.assentId == assentIdString) == null)
                                {
                                    neededAssentsList.Add(assent);
                                }
                                
                                continue;
                            }
                            unsupported = true;
                            break;
                        }

                        if (unsupported)
                        {
                            this.ShowVoucherReveredError(1);
                            IsODEReversedLoading = false;
                            return;
                        }
                    }

                    // Copies the required assent descriptions without duplicate ids. For example,
                    // entries with ids [3, 3, 4] give two entries.
                    if (odeItem.assentList != null)
                    {
                        foreach (var requiredAssent in odeItem.assentList)
                        {
                            if (requiredAssentList.FirstOrDefault(a => a.id == requiredAssent.id) == null)
                                requiredAssentList.Add(requiredAssent);
                        }
                    }

                    // This return skips the cleanup at the end of the method, so the retry in
                    // OnAppearing can reuse the key.
                    _canClearStaticData = false;
                    IsODEReversedLoading = false;

                    await NavigationService.NavigateAsync<OdeAssentsWithIncentivePage>(new OdeAssentsBundle(neededAssentsList, requiredAssentList));
                    return;
                }
                else if (odeItem.partnerOfferList != null)
                {
                    // Saves every offer in AllOfferList locally; SaveOffer skips any that are
                    // already flagged as saved. The screen then switches to the FAVOURITE tab so
                    // the new offers show at once.
                    var partnerOfferList = odeItem.AllOfferList;

                    if (partnerOfferList != null)
                    {
                        foreach (var offerVoucher in partnerOfferList)
                        {
                            await this.SaveOffer(offerVoucher);
                        }

                        await DisplayAlert(Str.ODPSavedOffer.Value(), null);

                        _canClearStaticData = false;
                        this.ChangeViewProgressState(true);
                        this._offertTabItem = OffertTabItem.FAVOURITE;
                        this.SetTabStatus();
                        await this.SelectFavouriteOffers();
                    }
                }
            }
            else if (odeItem != null && odeItem.HttpStatus == 404)
            {
                this.ShowVoucherReveredError(0);
            }
            else
            {
                this.ShowVoucherReveredError(1);
            }

            IsODEReversedLoading = false;
            // Clears the input and the code kept for a retry after any finished attempt, including
            // failures.
            ODEReverseTileKeyText = string.Empty;
            _lastKey = null;
        }

        /// <summary>
        /// Copies from the stream's current position to its end into memory and returns the bytes.
        /// The passed stream is not disposed here.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            using (var ms = new MemoryStream())
            {
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }

        internal async Task SaveOffer(AppObjectOfferProduct offer)
        {
            // Marks the passed object as saved and inserts it into the table. An object that is
            // already flagged is skipped without any database write.
            if (offer.IsSaved)
            {
                return;
            }
            offer.IsSaved = true;
            await _dataBase.SaveNewInTable(offer);
        }

        private void ShowVoucherReveredError(int error)
        {
            // 0 selects the wrong-code message, which is used for a 404 reply. Every other value
            // selects the generic message.
            if (error == 0)
            {
                this.ShowODEVoucherRError(Str.ODEReverseCodeError.Value(), InputStatus.ValidationNegative);
                return;
            }

            this.ShowODEVoucherRError(Str.ODEReverseOtherError.Value(), InputStatus.ValidationNegative);
        }

        private void ShowODEVoucherRError(string error, InputStatus type)
        {
            this.ErrorMessageText = error;
            this.IsStatusType = type;
        }

        private void ClearErrorMessages()
        {
            // A null text makes IsErrorMessage false, and the input status returns to Default.
            this.ErrorMessageText = null;
            this.IsStatusType = InputStatus.Default;
        }

        /// <summary>
        /// Preparing request for ODE
        /// </summary>
        private void PrepareOdeRequest(string key = null)
        {
            // Builds the request from cached results only, so the assents and contract data must
            // have been fetched first. For a logged-in user it sends accepted assent ids, the
            // product id (null when blank), isLogged 2 for LoginType.o2 and 1 otherwise, and
            // segment B2B, B2C or null. A logged-out request carries isLogged 0 and an empty
            // assent array. For example, accepted assents 5 and 7 give ["5", "7"].
            var ode = new ApiOdePostJson();

            if (IsLoggedUser())
            {
                var assentsAcceptedAssents = new List<string>();
                GetAssents getAssents = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;

                // A failed or missing assents result sends an empty accepted list.
                if (getAssents != null && getAssents.ApiDataError.ErrorCode == 0)
                {
                    foreach (assent item in getAssents?.AssentList ?? Enumerable.Empty<assent>())
                    {
                        if (item.assentStatus == GetAssents.ASSENT_STATUS_A)
                            assentsAcceptedAssents.Add(item.assentId);
                    }
                }

                ode.assents = assentsAcceptedAssents.ToArray();
                ode.msisdn = string.IsNullOrWhiteSpace(LastUsedProduct.mSecondApiId) ? null : LastUsedProduct.mSecondApiId;
                ode.isLogged = _userManager.ActiveUser.mLoginType == LoginType.o2 ? 2 : 1;

                string custSegment = null;
                var GetContractDataItems =
                      _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
                if (GetContractDataItems != null)
                {
                    if (GetContractDataItems.ApiDataError.ErrorCode == 0 || GetContractDataItems.ApiDataError.CachedData)
                    {
                        if (GetContractDataItems.Customer != null)
                        {
                            custSegment = GetContractDataItems.Customer.segment.Equals(customerSegment.biz) ? "B2B" : "B2C";
                        }
                    }
                }
                ode.segment = custSegment;
            }
            else
            {
                ode.isLogged = 0;
                var assentsAcceptedAssents = new List<string>();
                ode.assents = assentsAcceptedAssents.ToArray();
            }

            // A key routes the JSON to the voucher field and leaves _jsonContent as it was, so a
            // voucher lookup does not change the body of the next general query.
            if (key != null)
            {
                ode.key = key;
                this._jsonContentVoucherR = JsonConvert.SerializeObject(ode);

                return;
            }
            
            this._jsonContent = JsonConvert.SerializeObject(ode);            
        }

        private void ExtendedChangeViewProgressState(bool isProgress)
        {
            this.ChangeViewProgressState(isProgress);
        }

        #endregion

        /// <summary>
        /// Method will show detailed information about clicked offer
        /// </summary>
        /// <param name="clickedElement"> Clicked element</param>
        internal async void OfferElement_OnTapped(OfferTile clickedElement)
        {
            // Routes a tapped tile by Type first, then by IsOfferForYou, then by id. Acquisition,
            // pre-retention, extra, retention and tariff types each open their own pages.
            // Offers-for-you tiles open OfferForYouPage, and any other tile except a placeholder
            // goes to GoToOffer.
            if (clickedElement == null)
            {
                return;
            }

            switch (clickedElement?.Type)
            {
                case OfferType.OneClickOfferAcquisition:
                case OfferType.OneClickOfferAcquisitionTo2U:
                case OfferType.OneClickOfferAcquisitionTo4U:
                    await this.GoToAcquisitionOffer(clickedElement);
                    return;
                case OfferType.Preretention:
                    await this.GoToPreretentionOffer(clickedElement);
                    return;
                case OfferType.ExtraOffer:
                    await this.GoToExtraOffer(clickedElement);
                    return;
                case OfferType.OneClickOfferRetention:
                case OfferType.OneClickRetention2U:
                case OfferType.OneClickRetentionVoiceTo4U:
                case OfferType.OneClickRetention2UNewSpeed:
                case OfferType.OneClickRetentionVoiceTo2U:
                    await this.GoToOneClickOffer(clickedElement);
                    return;
                case OfferType.OneClickOfferTariff:
                case OfferType.OneClickOfferTariffAcquisition:
                    await this.GoToOneClickOfferTariff(clickedElement);
                    return;

            }
            if (clickedElement.IsOfferForYou)
            {
                await this.GoToOfferForYou(clickedElement);
                return;
            }

            // Placeholder tiles stop here without navigating. The generated SZO tile has id -1, so
            // it goes to GoToOffer like a normal offer.
            if (clickedElement.OfferId != ID_FOR_NO_OFFER_TILE)
            {
                await this.GoToOffer(clickedElement);
                return;
            }
        }


        /// <summary>
        ///  Navigation to offer
        /// </summary>
        /// <param name="offerTile">OfferTile data</param>
        private async Task GoToOffer(OfferTile offerTile)
        {
            this._analyticsService.TrackAction("Click", "Oferta", $"oferta szczegóły {offerTile.OfferId}");
            // Set before navigating so OnDisappearing keeps the reply and the voucher key. On
            // return, OnAppearing only refreshes the saved markers.
            _canClearStaticData = false;

            // SourceObject is read as an AppObjectOfferProduct, and its grouped flag picks the
            // grouped page or the details page.
            var apiObject = offerTile.SourceObject as AppObjectOfferProduct;

            if (apiObject.IsGroupedOffer)
            {
                await NavigationService.NavigateAsync<OfferGroupedPage>(new OfferProductBundle(apiObject));
            }
            else
            {
                await NavigationService.NavigateAsync<OfferDetailsPage>(new OfferProductBundle(apiObject));
            }
        }

        /// <summary>
        /// Navigation to offer for you
        /// </summary>
        /// <param name="offerTile">OfferTile data</param>
        private async Task GoToOfferForYou(OfferTile offerTile)
        {

            // The direct cast requires a tile built by the offers-for-you AddOfferTile overload.
            // OfferElement_OnTapped calls this only for tiles with IsOfferForYou set, and only
            // that overload sets it.
            var apiObject = (QuareLix.DataModel.Api.ApiAppObjects.GetOfferForYouAPI.OfferForYou)offerTile.SourceObject;

            if (apiObject.mTemplate == DataModel.Api.ApiRawObjects.Ocp.templateType.Static)
            {
                _analyticsService.TrackAction("Click", "Oferta", $"oferta baner statyczny {offerTile.OfferId}");
            }
            else
            {
                _analyticsService.TrackAction("Click", "Oferta", $"oferta baner dynamiczny {offerTile.OfferId}");
            }

            _canClearStaticData = false;
            await NavigationService.NavigateAsync<OfferForYouPage>(new DataBundle<GetOfferForYouAPI.OfferForYou> (apiObject));
        }

        /// <summary>
        ///  Navigation to offer
        /// </summary>
        /// <param name="offerTile">OfferTile data</param>  
        private async Task GoToPreretentionOffer(OfferTile offerTile)
        {
            _analyticsService.TrackAction("Click", null, $"szczeg OoC {offerTile.Type.ToAnalyticCategory()} {offerTile.OfferId}");

            // The bundle carries the five parsed detail blocks. OfferDetails4 was parsed into
            // OneClickParameters on the tile itself.
            await NavigationService.NavigateAsync<OneClickPreretentionOfferPage>(
                new OneClickOfferBundle() { Offer = offerTile, TariffDetails = offerTile.OneClickDetails1, DeviceDetails = offerTile.OneClickDetails3, InternetDetails = offerTile.OneClickDetails5, RouterDetails = offerTile.OneClickDetails6, SummaryDetails = offerTile.OneClickDetails2 });
        }

        private async Task GoToAcquisitionOffer(OfferTile offerTile)
        {
            _analyticsService.TrackAction("Click", null, $"szczeg OoC {offerTile.Type.ToAnalyticCategory()} {offerTile.OfferId}");

            // When OffersHelper.CanShowAcquisition returns false, the user must confirm in a
            // yes/no dialog first; only the yes action navigates. Otherwise the tabbed page opens
            // directly.
            if (!await OffersHelper.CanShowAcquisition(_apiInterface, _dataBase, offerTile.OfferId))
            {
                await DisplayAlertTwoButtons(Str.PAGE_ONECLICKOFFER_ACQUISITION_POPUP_TEXT.Value(),
                                   Str.Yes.Value(),
                                   Str.No.Value(),
                                   async () =>
                                   {
                                       await NavigationService.NavigateAsync<OneClickOfferWithTabsPage>(
                                        new OneClickOfferBundle() { Offer = offerTile, TariffDetails = offerTile.OneClickDetails1, DeviceDetails = offerTile.OneClickDetails3, InternetDetails = offerTile.OneClickDetails5, RouterDetails = offerTile.OneClickDetails6, SummaryDetails = offerTile.OneClickDetails2 });
                                   });
            }
            else
            {
                await NavigationService.NavigateAsync<OneClickOfferWithTabsPage>(
                                      new OneClickOfferBundle() { Offer = offerTile, TariffDetails = offerTile.OneClickDetails1, DeviceDetails = offerTile.OneClickDetails3, InternetDetails = offerTile.OneClickDetails5, RouterDetails = offerTile.OneClickDetails6, SummaryDetails = offerTile.OneClickDetails2 });
            }
        }

        private async Task GetOfferForYou()
        {
            // Fetches offers for you only after the assents result has loaded without error;
            // otherwise it returns after ShowError. A cached request object is reused when one
            // exists, and a new one is sent otherwise.
            GetAssents getAssents = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;
            ShowError(getAssents, true);

            if (getAssents == null ||
                (getAssents.ApiDataError != null && getAssents.ApiDataError.ErrorCode != 0))
            {
                return;
            }

            GetOfferForYouAPI getOfferApiObject = _apiInterface.LoadData(ApiDataTypes.O_GET_ECARE_OFFER_FOR_YOU) as GetOfferForYouAPI;
            if (getOfferApiObject == null)
            {
                getOfferApiObject = new GetOfferForYouAPI();
            }
            await _apiInterface.GetData(getOfferApiObject);
        }

        /// <summary>
        /// Navigation to offer
        /// </summary>
        /// <param name="offerTile">OfferTile data</param>  
        private async Task GoToExtraOffer(OfferTile offerTile)
        {
            this._analyticsService.TrackAction("Click", "Oferta", $"oferta szczegóły {offerTile.OfferId}");
            _canClearStaticData = false;

            var apiObject = offerTile.SourceObject as AppObjectOfferProduct;
            await NavigationService.NavigateAsync<OfferExtraPage>(new OfferProductBundle(apiObject));
        }

        private async Task GoToOneClickOffer(OfferTile offerTile)
        {

            _analyticsService.TrackAction("Click", null, $"szczeg OoC {offerTile.Type.ToAnalyticCategory()} {offerTile.OfferId}");

            // During deep-link handling _navigationOfferId is still set, so the summary page
            // opens. A normal tap with no pending deep link opens the tabbed page.
            if (_navigationOfferId.HasValue)
            {
                await NavigationService.NavigateAsync<OneClickOfferSummaryPage>(
                    new OneClickOfferBundle() { Offer = offerTile, TariffDetails = offerTile.OneClickDetails1, DeviceDetails = offerTile.OneClickDetails3, InternetDetails = offerTile.OneClickDetails5, RouterDetails = offerTile.OneClickDetails6, SummaryDetails = offerTile.OneClickDetails2 });
            }
            else
            {
                await NavigationService.NavigateAsync<OneClickOfferWithTabsPage>(
                    new OneClickOfferBundle() { Offer = offerTile, TariffDetails = offerTile.OneClickDetails1, DeviceDetails = offerTile.OneClickDetails3, InternetDetails = offerTile.OneClickDetails5, RouterDetails = offerTile.OneClickDetails6, SummaryDetails = offerTile.OneClickDetails2 });
            }
        }

        private async Task GoToOneClickOfferTariff(OfferTile offerTile)
        {
            _analyticsService.TrackAction("Click", null, $"szczeg OoC {offerTile.Type.ToAnalyticCategory()} {offerTile.OfferId}");

            await NavigationService.NavigateAsync<OneClickOfferTariffPage>(new OfferDetailsBundle(offerTile));
        }

        /// <summary>
        /// Getting data from the API and saves it in the interface
        /// </summary>
        /// <param name="authInfo"></param>
        public async Task GetData(string authInfo = null)
        {
            // The order matters. For a logged-in user, the assents and addresses requests are
            // fetched first, then offers for you, and only then is the offer request built,
            // because PrepareOdeRequest reads the freshly cached assents and contract data.
            if (IsLoggedUser())
            {
                // Null entries are dropped before the list is searched and sent.
                jsonCmsContentList.RemoveAll(item => item == null);
                // Get assents
                ApiBaseObject getAssentsObject = jsonCmsContentList.FirstOrDefault(x => x is GetAssents);

                // Get addresses
                ApiBaseObject getAddressesObject = jsonCmsContentList.FirstOrDefault(x => x is GetAddresses);

                // If either request object is missing, the missing one is created and the whole
                // list is fetched. When both exist, each is authorized with authInfo, or
                // unauthorized when authInfo is null, before fetching again.
                if (getAssentsObject == null || getAddressesObject == null)
                {
                    if (getAssentsObject == null)
                    {
                        getAssentsObject = new GetAssents(LastUsedProduct.mSecondApiId, getAssentsAPIInWithParams.no, true);
                        jsonCmsContentList.Add(getAssentsObject);
                    }

                    if (getAddressesObject == null)
                    {
                        getAddressesObject = new GetAddresses(LastUsedProduct.mSecondApiId);
                        jsonCmsContentList.Add(getAddressesObject);
                    }

                    // The list returned by the API call replaces jsonCmsContentList, so the next
                    // GetData finds the objects stored here.
                    jsonCmsContentList = await _apiInterface.GetData(jsonCmsContentList);
                }
                else
                {
                    if (authInfo != null)
                    {
                        foreach (var item in jsonCmsContentList)
                        {
                            item.Authorize(authInfo);
                        }
                    }
                    else
                    {
                        foreach (var item in jsonCmsContentList)
                        {
                            item.UnAuthorize();
                        }
                    }

                    jsonCmsContentList = await _apiInterface.GetData(jsonCmsContentList);
                }

                await GetOfferForYou();
            }

            this.PrepareOdeRequest();
            // The reply is posted and then read back from the API cache into _mainOfferItems,
            // which ReloadData works from.
            await _apiInterface.PostJsonData<ApiOdeRootObject>(GlobalSettings.JsonApiOdeVerifyPartensOffers, _jsonContent);
            _mainOfferItems = (ApiOdeRootObject)_apiInterface.LoadData<ApiOdeRootObject>();
        }

        /// <summary>
        /// Getting voucher data from the API and saves it in the interface
        /// </summary>
        /// <param name="key"></param>
        public async Task GetVoucherRData(string key)
        {
            this.PrepareOdeRequest(key);
            await _apiInterface.PostJsonData<ApiOdeRootObjectVoucher>(GlobalSettings.JsonApiOdeVerifyPartensOffers, _jsonContentVoucherR);
        }

        private bool IsLoggedUser()
        {
            // Counts as logged in when there is an active user whose mActiveAccount is set.
            return _userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount;
        }

        public override async Task RefreshData(string authInfo = null)
        {
            // Shows progress, fetches with GetData, then starts ReloadData. The ReloadData call is
            // not awaited, so this task completes once ReloadData reaches its first await.
            ExtendedChangeViewProgressState(true);
            await GetData(authInfo);
            ReloadData();
        }

        public override async Task ReloadData()
        {
            // Clears the pending voucher key and empties the ORANGE, PARTNER and visible
            // collections before rebuilding them. InsuranceOffer is reassigned only by the
            // branches that rebuild it.
            _lastKey = null;

            this.OrangeOffers = new ObservableCollection<OfferTile>();
            this.PartnerOffers = new ObservableCollection<OfferTile>();
            this.OfferCollection = new ObservableCollection<OfferTile>();
            this.LastOfferCollection = new ObservableCollection<OfferTile>();
            this.MainOffer = null;

            // For a logged-in user, a missing or failed assents result stops the reload with
            // progress turned off.
            if (IsLoggedUser())
            {
                GetAssents getAssents = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;
                ShowError(getAssents, true);

                if (getAssents == null ||
                (getAssents.ApiDataError != null && getAssents.ApiDataError.ErrorCode != 0))
                {
                    this.ExtendedChangeViewProgressState(false);
                    return;
                }
            }

            // Redirects to LoyalPage by the same rule as in OnAppearing, before any tile is built.
            if (IsB2BAndNoLoyal())
            {
                await NavigationService.NavigateAsync<LoyalPage>(new DataBundle<bool>(true));
                RemovePreviousPageFromNavigationStack();

                return;
            }

            // Customers in the biz segment see the B2B info panel until AssentB2BCommand sets
            // _isB2BAssent.
            if (!_isB2BAssent)
            {
                if (IsB2B())
                {
                    this.ExtendedChangeViewProgressState(false);
                    ShowB2BAssentInfo();
                    return;
                }
            }
            List<OfferTile> groupOrange = new List<OfferTile>();
            List<OfferTile> groupPartner = new List<OfferTile>();
            List<OfferTile> groupInsurance = new List<OfferTile>();

            // ODE processing
            ApiOdeRootObject odeItems = _mainOfferItems;
            if (odeItems != null)
            {
                // Logged in user and tags in API response
                if (odeItems.assents != null && odeItems.assents.Any() && IsLoggedUser())
                {
                    // A logged-in user whose reply lists required assents but no partner offers is
                    // sent to the assents page, using the same matching as
                    // AssentsBannerTapCommand. An empty or missing user assent list shows the
                    // default error instead.
                    if (odeItems.partnerOfferList == null || !odeItems.partnerOfferList.Any())
                    {
                        IsAssentsBannerVisible = false;
                        // No agreements if list was empty or we get 204.
                        List<ApiOdeRequiredAssentObject> requiredAssentList = new List<ApiOdeRequiredAssentObject>();

                        var getAssetns = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;
                        if (getAssetns?.AssentList != null && getAssetns.AssentList.Any())
                        {
                            var unsupported = false;
                            List<assent> checkedAssents = new List<assent>();

                            foreach (var assentId in odeItems.assents ?? Enumerable.Empty<int>())
                            {
                                string assentIdString = assentId.ToString();

                                var assent = getAssetns.AssentList
                                    .FirstOrDefault(x => x.assentId == assentIdString);

                                if (assent != null)
                                {
                                    if (assent.assentStatus != GetAssents.ASSENT_STATUS_A
                                        && checkedAssents.FirstOrDefault(y => y.assentId == assentIdString) == null)
                                    {
                                        checkedAssents.Add(assent);
                                    }
                                    continue;
                                }
                                unsupported = true;
                                break;
                            }

                            foreach (var requiredAssent in odeItems.assentList ?? Enumerable.Empty<ApiOdeRequiredAssentObject>())
                            {
                                requiredAssentList.Add(requiredAssent);
                            }

                            if (unsupported)
                            {
                                this.ShowDefaultError();
                                this.ExtendedChangeViewProgressState(false);
                                return;
                            }
                            // Keeps the reply through the navigation, so the banner and retry
                            // paths still have it on return.
                            _canClearStaticData = false;
                            _analyticsService.TrackAction("Click", "Oferta", $"Zgoda Orange - {"nie"}");

                            _analyticsService.TrackAction("Click", "Oferta", $"Zgoda Partnerzy - {"nie"}");

                            await NavigationService.NavigateAsync<OdeAssentsWithIncentivePage>(new OdeAssentsBundle(checkedAssents, requiredAssentList));
                            return;
                        }
                        else
                        {
                            this.ShowDefaultError();
                            this.ExtendedChangeViewProgressState(false);
                            return;
                        }
                    }
                }

                // The local offer table supplies the saved flags that AddOfferTile applies.
                var apiObjects = await _dataBase.ReadTable<AppObjectOfferProduct>();

                // Logged-in LoginType.o2 users get the generated SZO tile at the front of the
                // PARTNER list when SzoFromConfiguration is on.
                if (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount && _userManager.ActiveUser.mLoginType == LoginType.o2)
                {
                    this.AddSrodyZOrange(groupPartner, apiObjects);
                }

                if(odeItems.partnerOfferList != null)
                {
                    // The assents banner shows whenever the reply lists assents, even though
                    // offers were returned.
                    IsAssentsBannerVisible = odeItems.assents != null && odeItems.assents.Any();

                    var partnerListOneOdeResponse = odeItems.PartnerList.OrderByDescending(x => x.mPriority).ToList();
                    var orangeListOneOdeResponse = odeItems.OrangeList.OrderByDescending(x => x.mPriority).ToList();

                    // Offers with geolocation entries stay out of the ORANGE and PARTNER lists and
                    // appear only on the nearby tab. Insurance offers go to the insurance list
                    // whether or not they have locations. For example, a partner offer whose trade
                    // matches INSURANCE and has two locations lands only in groupInsurance.
                    foreach (var item in partnerListOneOdeResponse)
                    {
                        if (item.Geolocation?.geolocation == null || item.Geolocation.geolocation.Count == 0)
                        {
                            if (item.mOfferTrade?.ToLower() != INSURANCE)
                            {
                                AddOfferTile(groupPartner, item, apiObjects);
                            }
                        }

                        if (item.mOfferTrade?.ToLower() == INSURANCE)
                        {
                            AddOfferTile(groupInsurance, item, apiObjects);
                        }
                    }

                    foreach (var item in orangeListOneOdeResponse)
                    {
                        if (item.Geolocation?.geolocation == null || item.Geolocation.geolocation.Count == 0)
                        {
                            if (item.mOfferTrade?.ToLower() != INSURANCE)
                            {
                                AddOfferTile(groupOrange, item, apiObjects);
                            }
                        }

                        if (item.mOfferTrade?.ToLower() == INSURANCE)
                        {
                            AddOfferTile(groupInsurance, item, apiObjects);
                        }
                    }

                    // Offers-for-you tiles are appended after the ORANGE offers; AddOfferTile sets
                    // no Priority on them.
                    this.AddOffersForYou(groupOrange);

                    List<OfferTile> orangeList = new List<OfferTile>();
                    foreach (OfferTile offerTile in groupOrange)
                    {
                        orangeList.Add(offerTile);
                    }

                    // An empty ORANGE list gets a placeholder tile with ID_FOR_NO_OFFER_TILE. The
                    // PARTNER list below gets the same treatment.
                    if (orangeList.Count == 0)
                    {
                        this.AddCustomTile(orangeList, ID_FOR_NO_OFFER_TILE, true, apiObjects);
                    }
                    OrangeOffers = new ObservableCollection<OfferTile>(orangeList);
                    // Tap commands are attached after the collection is assigned, and each
                    // captures its own tile.
                    foreach (OfferTile item in OrangeOffers)
                    {
                        item.TapCommand = new Command(obj =>
                        {
                            var offer = item;
                            if (offer != null)
                            {
                                this.OfferElement_OnTapped(offer);
                            }
                        });
                    }


                    List<OfferTile> partnerList = new List<OfferTile>();
                    foreach (OfferTile offerTile in groupPartner)
                    {
                        partnerList.Add(offerTile);
                    }

                    if (partnerList.Count == 0)
                    {
                        this.AddCustomTile(partnerList, ID_FOR_NO_OFFER_TILE, false, apiObjects);
                    }
                    PartnerOffers = new ObservableCollection<OfferTile>(partnerList);
                    foreach (OfferTile item in PartnerOffers)
                    {
                        item.TapCommand = new Command(obj =>
                        {
                            var offer = item;
                            if (offer != null)
                            {
                                this.OfferElement_OnTapped(offer);
                            }
                        });
                    }

                    List<OfferTile> insuranceList = new List<OfferTile>();

                    foreach (OfferTile offerTile in groupInsurance)
                    {
                        insuranceList.Add(offerTile);
                    }

                    InsuranceOffer = new ObservableCollection<OfferTile>(insuranceList);
                    foreach (OfferTile item in InsuranceOffer)
                    {
                        item.TapCommand = new Command(obj =>
                        {
                            var offer = item;
                            if (offer != null)
                            {
                                this.OfferElement_OnTapped(offer);
                            }
                        });
                    }

                    // Analytics receive the ids of the tiles in all three lists, placeholders
                    // included.
                    var orangeTileId = this.OrangeOffers.Select(x => $"{x.OfferId}").ToArray();
                    var partnerTileId = this.PartnerOffers.Select(x => $"{x.OfferId}").ToArray();
                    var insuranceTileId = this.InsuranceOffer.Select(x => $"{x.OfferId}").ToArray();

                    _analyticsService.TrackAction("Click", "Oferta", $"Zgoda Orange - {"tak"}");
                    _analyticsService.TrackAction("Click", "Oferta", $"Zgoda Partnerzy - {"tak"}");

                    var allOfferTypes = orangeTileId.Concat(partnerTileId).Concat(insuranceTileId).ToArray();

                    _analyticsService.TrackActions("Click", "Lista ofert Oferta", allOfferTypes);

                    // A pending calendar offer opens as soon as a matching ORANGE tile, or failing
                    // that a PARTNER tile, is found, and its id is cleared so it opens only once.
                    // Returning there skips the special-assent popup, the tab selection and the
                    // progress reset below.
                    if (_calendarOfferId.HasValue)
                    {
                        foreach (var offer in OrangeOffers)
                        {
                            if (_calendarOfferId == offer.OfferId)
                            {
                                _calendarOfferId = null;
                                OfferElement_OnTapped(offer);
                                return;
                            }
                        }

                        foreach (var offer in PartnerOffers)
                        {
                            if (_calendarOfferId == offer.OfferId)
                            {
                                _calendarOfferId = null;
                                OfferElement_OnTapped(offer);
                                return;
                            }
                        }
                    }

                    await SpecialAssentViewModel.ShowSpecialAssentPopup(_apiInterface, this, QuareLix.Utils.MOSetting.SpecialAssentCountForMainOfferPage);
                }
                else
                {
                    // A 404 reply without a partner list is treated as no offers. Placeholders
                    // fill the empty lists, while offers for you and the SZO tile are still shown.
                    // The insurance list starts empty here, so it always gets a placeholder.
                    if (odeItems.HttpStatus == 404)
                    {
                        List<OfferTile> orangeList = new List<OfferTile>();
                        AddOffersForYou(orangeList);

                        if (orangeList.Count == 0)
                        {
                            AddCustomTile(orangeList, ID_FOR_NO_OFFER_TILE, true, apiObjects);
                        }
                        OrangeOffers = new ObservableCollection<OfferTile>(orangeList);

                        List<OfferTile> partnerList = new List<OfferTile>();

                        if (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount && _userManager.ActiveUser.mLoginType == LoginType.o2)
                        {
                            this.AddSrodyZOrange(partnerList, apiObjects);
                        }

                        if (partnerList.Count == 0)
                        {
                            this.AddCustomTile(partnerList, ID_FOR_NO_OFFER_TILE, false, apiObjects);
                        }
                        PartnerOffers = new ObservableCollection<OfferTile>(partnerList);

                        List<OfferTile> insuranceList = new List<OfferTile>();

                        if (insuranceList.Count == 0)
                        {
                            this.AddCustomTile(insuranceList, ID_FOR_NO_OFFER_TILE, true, apiObjects);
                        }
                        InsuranceOffer = new ObservableCollection<OfferTile>(insuranceList);
                    }
                    else
                    {
                        // Any other status shows the reply's description, or the default error if
                        // there is none, and stops with progress off.
                        if (!string.IsNullOrWhiteSpace(odeItems.Description))
                        {
                            this.ShowError(odeItems.Description, null);
                        }
                        else
                        {
                            this.ShowDefaultError();
                        }

                        this.ExtendedChangeViewProgressState(false);
                        return;
                    }
                }
            }
            else
            {
                // With no reply at all, the default error shows, but the method carries on and
                // selects the ORANGE tab over the emptied lists.
                this.ShowDefaultError();
            }

            // Every path that reaches this point ends on the ORANGE tab, then handles a pending
            // deep link, then hides progress.
            await base.ReloadData();
            this._offertTabItem = OffertTabItem.ORANGE;
            this.SetTabStatus();
            await SelectOrangeOffers();

            if (_navigationOfferId.HasValue)
            {
                await NavigateToOfferDetailsFromDeepLink(odeItems);
            }

            this.ExtendedChangeViewProgressState(false);
        }

        async Task NavigateToOfferDetailsFromDeepLink(ApiOdeRootObject odeItems)
        {
            // Looks the id up in the reply, not in the tile lists. One-click and pre-retention
            // offers also need their tile in OrangeOffers, and nothing opens if it is missing.
            // Other offers open by their grouped flag. The id is cleared at the end in every case,
            // so a later reload does not navigate again.
            AppObjectOfferProduct offerProduct = odeItems?.GetOfferById(_navigationOfferId.Value);

            if (offerProduct != null)
            {
                if (offerProduct.Type.IsOneOf(OfferType.OneClickOfferRetention, OfferType.OneClickOfferAcquisition, 
                    OfferType.OneClickOfferAcquisitionTo2U, OfferType.OneClickOfferAcquisitionTo4U, OfferType.OneClickOfferTariffAcquisition,
                    OfferType.OneClickRetention2U, OfferType.OneClickRetention2UNewSpeed, OfferType.OneClickRetentionVoiceTo2U, OfferType.OneClickRetentionVoiceTo4U, 
                    OfferType.OneClickOfferTariff, OfferType.Preretention))
                {
                    var offerTile = OrangeOffers.FirstOrDefault(x => x.OfferId == offerProduct.OfferId);

                    if (offerTile != null)
                    {
                        // Acquisition and pre-retention tiles go through OfferElement_OnTapped, so
                        // the acquisition confirmation still applies. Retention types go straight
                        // to GoToOneClickOffer, which opens the summary page because the id is
                        // still set.
                        switch (offerTile.Type)
                        {
                            case OfferType.OneClickOfferTariff:
                            case OfferType.OneClickOfferTariffAcquisition:
                                await GoToOneClickOfferTariff(offerTile);
                                break;
                            case OfferType.OneClickOfferAcquisition:
                            case OfferType.OneClickOfferAcquisitionTo2U:
                            case OfferType.OneClickOfferAcquisitionTo4U:
                            case OfferType.Preretention:
                                OfferElement_OnTapped(offerTile);
                                break;
                            default:
                                await GoToOneClickOffer(offerTile);
                                break;
                        }
                    }
                }
                else
                {
                    if (offerProduct.IsGroupedOffer)
                    {
                        await NavigationService.NavigateAsync<OfferGroupedPage>(new OfferProductBundle(offerProduct));
                    }
                    else
                    {
                        await NavigationService.NavigateAsync<OfferDetailsPage>(new OfferProductBundle(offerProduct));
                    }
                }
            }

            _navigationOfferId = null;
        }

        #region AddOfferTile

        /// <summary>
        /// Add offers for you to group
        /// </summary>
        /// <param name="groupOrange"> Group</param>
        private void AddOffersForYou(List<OfferTile> groupOrange)
        {
            // Uses the cached offers-for-you result fetched by GetOfferForYou. A missing or failed
            // result, or an empty list, adds nothing.
            var getOffersForYouObject = _apiInterface.LoadData(ApiDataTypes.O_GET_ECARE_OFFER_FOR_YOU) as GetOfferForYouAPI;

            if (getOffersForYouObject != null
                && getOffersForYouObject.ApiDataError.ErrorCode == 0
                && getOffersForYouObject.OffersForYou.Any())
            {
                foreach (var offer in getOffersForYouObject.OffersForYou)
                {
                    this.AddOfferTile(groupOrange, offer);
                }
            }
        }

        private void ShowDefaultError()
        {
            // Fills the error tile with the default load-error title and the offer acceptance
            // text, then makes it visible.
            this.ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(), Str.OfferAcceptanceInfo.Value(), false);
            this.ErrorVisibility = true;
        }

        private void AddCustomTile(List<OfferTile> group, int tileId, bool isOrange, List<AppObjectOfferProduct> savedOffers)
        {
            // Builds an in-memory product with a fixed banner and the given id and passes it
            // through AddOfferTile. The placeholder therefore gets the same saved-flag and
            // corner-image handling as a real offer, and isOrange picks the favorite or the
            // partner image set.
            var offer = new QuareLix.DataModel.Api.ApiJson.ODE.AppObjectOfferProduct()
            {
                mOfferBannerType = "URL",
                mOfferBanner = "brak_ofert_banner.png",
                mIsSrodaZOrange = false,
                mIsVoucher = false,
                mIsOrange = isOrange,
                OfferId = tileId,
            };

            this.AddOfferTile(group, offer, savedOffers);

        }

        private void AddSrodyZOrange(List<OfferTile> groupPartner, List<AppObjectOfferProduct> savedOffers)
        {
            // The generated tile exists only when SzoFromConfiguration is on. AddOfferTile works
            // out its saved state by comparing decrypted identifiers, not by its id.
            if(QuareLix.Utils.MOSetting.SzoFromConfiguration)
            {
                var offer = new QuareLix.DataModel.Api.ApiJson.ODE.AppObjectOfferProduct()
                {
                    mOfferBannerType = "URL",
                    mOfferBanner = "SrodyZOrangeBanner.png",
                    OfferInfo = Str.SZOODescription.Value(),
                    OfferName = Str.SZOOTitle.Value(),
                    mIsSrodaZOrange = true,
                    mIsVoucher = true,
                    mIsOrange = false,
                    OfferId = -1,
                    OfferDetails1 = Str.SZOODetails.Value()
                };

                this.AddOfferTile(groupPartner, offer, savedOffers);
            }
        }

        private async void ScanOfferBarCode()
        {
            // Asks for the camera permission only when it is missing; a refusal shows a snackbar
            // and ends the scan. If no permission manager is registered, the check is skipped and
            // scanning starts directly.
            var permissions = DependencyService.Get<IPermissionManager>();
            if (permissions != null && !await permissions.HasPermission(Permission.Camera))
            {
                if (!(await permissions.RequestPermissions(new[] { Permission.Camera })))
                {
                    this.ShowSnackBar(Str.ODECameraPermissionMissing.Value());
                    return;
                }
            }

            var codeContent = await DependencyService.Get<IPlatformUtils>().ScanBarcode();

            // The scanned text goes through the ODEReverseTileKeyText setter, so codes over 16
            // characters are rejected there. An empty scan leaves the field unchanged, and the
            // lookup does not start on its own.
            if (!string.IsNullOrEmpty(codeContent))
            {
                this.ODEReverseTileKeyText = codeContent;
            }
        }

        private void SetTabStatus()
        {
            // All flags are cleared before one is set, so afterwards at most one tab is active.
            // Each setter that changes a value raises the derived visibility notifications. Only
            // the CODE tab also shows the unlock-code input.
            this.IsOrangeActive = false;
            this.IsPartnerActive = false;
            this.IsNearestActive = false;
            this.IsFavouriteActive = false;
            this.IsCodeActive = false;
            this.IsUnlockCodeVisible = false;
            this.IsCalendarActive = false;
            this.IsInsuranceActive = false;

            switch (this._offertTabItem)
            {
                case OffertTabItem.ORANGE:
                    this.IsOrangeActive = true;
                    break;
                case OffertTabItem.PARTNER:
                    this.IsPartnerActive = true;
                    break;
                case OffertTabItem.FAVOURITE:
                    this.IsFavouriteActive = true;
                    break;
                case OffertTabItem.NEARST:
                    this.IsNearestActive = true;
                    break;
                case OffertTabItem.CODE:
                    this.IsCodeActive = true;
                    this.IsUnlockCodeVisible = true;
                    break;
                case OffertTabItem.CALENDAR:
                    this.IsCalendarActive = true;
                    break;
                    case OffertTabItem.INSURANCE:
                        this.IsInsuranceActive = true;
                        break;
            }
        }

        #endregion

        public double DistanceTo(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            // Applies the spherical law of cosines: the arc angle from Acos is converted to
            // degrees and multiplied by 60 × 1.1515 × 1609.344, about 111,190 per degree of arc.
            // For example, two points one degree of latitude apart on the same meridian give
            // roughly 111,190.
            var rlat1 = Math.PI * latitude1 / 180;
            var rlat2 = Math.PI * latitude2 / 180;
            var difLon = longitude1 - longitude2;
            var rDifLon = Math.PI * difLon / 180;

            var dist = Math.Acos(Math.Sin(rlat1) * Math.Sin(rlat2) + Math.Cos(rlat1) * Math.Cos(rlat2) * Math.Cos(rDifLon)) * 180 / Math.PI * 60 * 1.1515 * 1609.344;

            return dist;
        }

        private bool CanShowOffer(AppObjectRootOfferGeolocation geolocation)
        {
            // With no locations, or no known position, the offer counts as not nearby. Each
            // location's x is passed as the latitude and y as the longitude. The offer qualifies
            // when the distance to any of its locations is below that location's r.
            if (geolocation?.geolocation == null || geolocation.geolocation.Count == 0 || _geocoordinate == null)
            {
                return false;
            }

            foreach (var location in geolocation.geolocation)
            {
                var distance = DistanceTo(_geocoordinate.Latitude, _geocoordinate.Longitude,
                    location.x, location.y);

                if (distance < location.r)
                {
                    return true;
                }
            }

            return false;
        }


        private async Task CheckGpsTurnOnInSystem()
        {
            // Any exception from the position request is handled the same way, and the permission
            // status then tells the two cases apart. With permission granted, the alert offers the
            // phone settings. Otherwise the nearby list is emptied, the no-data panel shows, and
            // the alert offers the app settings.
            var isAccessToGps = true;
            try
            {
                var locator = CrossGeolocator.Current;
                locator.DesiredAccuracy = 100;

                var position = await locator.GetPositionAsync(TimeSpan.FromSeconds(30));
                _geocoordinate = new Geocoordinate() { Latitude = position.Latitude, Longitude = position.Longitude };
            }
            catch
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
                isAccessToGps = status == PermissionStatus.Granted;

                _analyticsService.TrackAction("Click", "Oferta", isAccessToGps ? "oferta w pobliżu lokalizacja tak" : "oferta w pobliżu lokalizacja anuluj");

                _geocoordinate = null;
            }

            if (_geocoordinate == null)
            {
                if(!isAccessToGps)
                {
                    this.ShowNoNearstOffer();
                    await DisplayAlert(Str.OCPIGpsTurnOffInSettings.Value(), null, Str.LabelGoToSettings.Value(), null, () =>
                    {
                        DependencyService.Get<IPlatformUtils>().ShowAppSettings();
                    }, false, false);                  
                }
                else
                {
                    await DisplayAlert(Str.OCPIGpsTurnOffInSystemSettings.Value(), null, Str.LabelGoToSettings.Value(), null, () =>
                    {
                        DependencyService.Get<IPlatformUtils>().ShowPhoneSettings();
                    }, false, false);
                }
            }
            else
            {
                await ShowNearstOffers();
            }
        }

        private void GoToSettings()
        {
            App.ShowMainScreen<MOMorePageSettings>(null, false);
        }

        private void ShowNoNearstOffer()
        {
            this.LastOfferCollection = new ObservableCollection<OfferTile>();
            ShowNoData(true);
        }

        public async Task ShowNearstOffers()
        {
            // Reads the reply from the API cache rather than from _mainOfferItems, so it still
            // works after OnDisappearing has cleared that field. ORANGE and PARTNER offers are
            // merged, ordered by priority and kept when CanShowOffer finds the position inside one
            // of their areas. Insurance offers are not filtered out here. A reply without a
            // partner list or ORANGE list yields the no-data panel.
            LastOfferCollection.Clear();
            ApiOdeRootObject mainOfferItems =
                (ApiOdeRootObject)_apiInterface.LoadData<ApiOdeRootObject>();
            List<OfferTile> nearestOffer = new List<OfferTile>();

            var savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

            if (mainOfferItems != null && mainOfferItems.partnerOfferList != null && mainOfferItems.OrangeList != null)
            {
                var offerList = mainOfferItems.OrangeList.ToList();
                var partnerList = mainOfferItems.PartnerList.ToList();
                offerList.AddRange(partnerList);
                var offerListOrdered = offerList.OrderByDescending(x => x.mPriority).ToList();

                foreach (var item in offerListOrdered)
                {
                    if (CanShowOffer(item.Geolocation))
                    {
                        AddOfferTile(nearestOffer, item, savedOffers);
                    }
                }
            }

            ShowNoData(nearestOffer.Count == 0);
            foreach (OfferTile item in nearestOffer)
            {
                item.TapCommand = new Command(obj =>
                {
                    var offer = item;
                    if (offer != null)
                    {
                        this.OfferElement_OnTapped(offer);
                    }
                });
            }

            this.LastOfferCollection = new ObservableCollection<OfferTile>(nearestOffer);
            UpdateHeightOfListView(nearestOffer);
        }

        private void AddOfferTile(List<OfferTile> groupOrange,
            QuareLix.DataModel.Api.ApiAppObjects.GetOfferForYouAPI.OfferForYou offerItem)
        {
            // Offers-for-you tiles get a fixed title, the honorific text as their description,
            // IsOfferForYou set and the special image. No type, priority or saved state is set,
            // and the page-level status image is overwritten.
            var offerTile = new OfferTile()
            {
                OfferId = offerItem.mOfferId,
                Title = Str.OfferDynamicBannerTitle.Value(),
                Desc = GetAddresses.GetHonorificText(_apiInterface, true),
                ImageSource = offerItem.mOfferPicture,
                ImageId = offerItem.OfferImageIdForCaching,
                SourceObject = offerItem,
                IsOfferForYou = true,
            };

            offerTile.SetValidImage("super_oferta");

            OfferStatusImageSource = "super_oferta";

            groupOrange.Add(offerTile);
        }

        private void AddOfferTile(List<OfferTile> group, AppObjectOfferProduct offer, List<AppObjectOfferProduct> savedOffers)
        {
            // Maps the product onto a tile and works out its date text, saved flag and corner
            // image. The page-level OfferStatusImageSource is overwritten on each call, so it ends
            // up with the last tile's state.
            var offerTile = new OfferTile()
            {
                OfferId = offer.OfferId,
                Title = offer.OfferName,
                Desc = offer.OfferInfo,
                ImageSource = offer.mOfferBanner,
                ImageId = offer.OfferImageIdForCaching,
                OfferDateDesc = GetOfferDateDescription(offer.mStartDate, offer.mEndDate),
                SourceObject = offer,
                Priority = offer.mPriority,
                Type = offer.Type,
                IsGrouped = offer.IsGroupedOffer
            };


            // One-click and pre-retention products carry their details as text in OfferDetails1 to
            // OfferDetails6, and these are parsed into structured blocks. OfferDetails4 holds the
            // parameters. An exception from any parse is caught, and the blocks after the failing
            // one stay unset.
            if (offer.Type.IsOneOf(OfferType.OneClickOfferRetention, OfferType.OneClickOfferAcquisition, OfferType.OneClickOfferAcquisitionTo2U,
                OfferType.OneClickOfferAcquisitionTo4U, OfferType.OneClickOfferTariffAcquisition, OfferType.OneClickRetention2U, OfferType.OneClickRetention2UNewSpeed,
                    OfferType.OneClickRetentionVoiceTo2U, OfferType.OneClickRetentionVoiceTo4U, OfferType.OneClickOfferTariff, OfferType.Preretention))
            {
                try
                {
                    offerTile.Type = offer.Type;
                    offerTile.Link = offer.mLink2;
                    offerTile.LinkRegulations = offer.mLink1;
                    offerTile.LinkTv = offer.mLink3;
                    offerTile.NameLinkTv = offer.mLinkText3;
                    offerTile.OneClickDetails1 = OneClickOfferDetails.FromString(offer.OfferDetails1);
                    offerTile.OneClickDetails2 = OneClickOfferDetails.FromString(offer.OfferDetails2);
                    offerTile.OneClickDetails3 = OneClickOfferDetails.FromString(offer.OfferDetails3);
                    offerTile.OneClickDetails5 = OneClickOfferDetails.FromString(offer.OfferDetails5);
                    offerTile.OneClickDetails6 = OneClickOfferDetails.FromString(offer.OfferDetails6);
                    offerTile.OneClickParameters = OneClickOfferParameters.FromString(offer.OfferDetails4);

                }
                catch(Exception)
                {
                    
                }
            }

            // Retention offers also carry the honorific text from GetAddresses.GetHonorificText.
            if (offer.Type == OfferType.RetentionOffer)
            {
                offerTile.RetentionOfferText = GetAddresses.GetHonorificText(_apiInterface);
            }

            // For the generated SZO product, the tile counts as saved when a logged-in
            // LoginType.o2 user has any stored row whose decrypted SZOIdentifier equals the
            // current product's mSecondApiId. That row's own IsSaved is not checked.
            if (offer.mIsSrodaZOrange)
            {
                string szoId = LastUsedProduct.mSecondApiId;

                if (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount
                        && _userManager.ActiveUser.mLoginType == LoginType.o2
                        && savedOffers.FirstOrDefault(x => x.SZOIdentifier.DecryptString() == szoId) != null)
                {
                    offerTile.IsSaved = true;
                }

                // when SZO offer is saved status, if was possible to save offer
                if (offer.mIsOrange)
                {
                    if (offerTile.IsSaved)
                    {
                        offerTile.SetValidImage("favorite_on");
                        OfferStatusImageSource = "favorite_on";
                    }
                    else
                    {
                        offerTile.SetValidImage("favorite_off");
                        OfferStatusImageSource = "favorite_off";
                    }
                }
                else
                {
                    if (offerTile.IsSaved)
                    {
                        offerTile.SetValidImage("partnerskie_blue_saved");
                        OfferStatusImageSource = "partnerskie_blue_saved";
                    }
                    else
                    {
                        offerTile.SetValidImage("partnerskie_blue");
                        OfferStatusImageSource = "partnerskie_blue";
                    }
                }
            }
            else
            {
                // Other products count as saved when a stored row has the same OfferId with
                // IsSaved set. For example, rows {id 12, saved} and {id 15, not saved} make tile
                // 12 saved and tile 15 not.
                offerTile.IsSaved = savedOffers.Any(x => x.OfferId == offer.OfferId && x.IsSaved);

                // mIsOrange selects the favorite image pair and other products use the partner
                // pair. SetValidImage receives the same name that is written to the page property.
                if (offer.mIsOrange)
                {
                    if (offerTile.IsSaved)
                    {
                        offerTile.SetValidImage("favorite_on");
                        OfferStatusImageSource = "favorite_on";
                    }
                    else
                    {
                        offerTile.SetValidImage("favorite_off");
                        OfferStatusImageSource = "favorite_off";
                    }
                }
                else
                {
                    if (offerTile.IsSaved)
                    {
                        offerTile.SetValidImage("partnerskie_blue_saved");
                        OfferStatusImageSource = "partnerskie_blue_saved";
                    }
                    else
                    {
                        offerTile.SetValidImage("partnerskie_blue");
                        OfferStatusImageSource = "partnerskie_blue";
                    }
                }
            }

            group.Add(offerTile);
        }

        #endregion
    }
}
