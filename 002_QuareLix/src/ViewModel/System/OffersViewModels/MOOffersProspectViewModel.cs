/*
 * Drives an offers screen for a prospect user: it fetches consents, "offer for you" banners and a
 * JSON offer list, turns the cached responses into OfferTile lists and shows them under five tabs.
 * On a fresh appearance OnAppearing runs RefreshData, which calls GetData to fetch and ReloadData
 * to build the orange and partner lists, then SelectOrangeOffers to fill the visible collections.
 * Each tab command sets _offertTabItem, calls SetTabStatus and then loads that tab's list. On the
 * code tab, UnblockODEReversedOffers posts the typed or scanned key and either opens a consents
 * page or saves the returned offers as favourites. The static LastKey and AdditionalParameter
 * carry the pending key and the consents result across navigation, and _canClearStaticData keeps
 * LastKey when leaving for a child page.
 */
using FFImageLoading.Forms;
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
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.Ode;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Sys.MOPages;
using QuareLix.View.Sys.OffersPages;
using Newtonsoft.Json;
using Plugin.Geolocator;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using SimpleInjector;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
	public class MOOffersProspectViewModel : BaseViewModel
	{
		/// <summary>
		/// Tab identity; SetTabStatus maps each value to exactly one of the Is...Active flags, and
		/// the default value ORANGE is the tab shown first.
		/// </summary>
		public enum OffertTabItem
		{
			ORANGE,
			PARTNER,
			FAVOURITE,
			NEARST,
			CODE
		}

		/// <summary>
		/// OfferId given to the placeholder tile that AddCustomTile adds when a group would be
		/// empty; OfferElement_OnTapped ignores taps on tiles carrying this id.
		/// </summary>
		private const int ID_FOR_NO_OFFER_TILE = -200;
        /// <summary>
        /// Fixed assentId sent by AssentB2BCommand when the user accepts the one-time consent.
        /// </summary>
        private const string ID_FOR_DEFAULT_ASSENT = "123456";

        /// <summary>
        /// When false, OnDisappearing keeps LastKey and resets this to true; it is set to false
        /// just before navigating to a child page so a pending key survives the round trip.
        /// </summary>
        private bool _canClearStaticData = true;
		/// <summary>
		/// Makes ReloadData show the registration prompt once per instance, the first time it gets
		/// past its error branches.
		/// </summary>
		private bool _showRegistrationInfo = true;
		/// <summary>
		/// Request bodies built by PrepareOdeRequest: this one without a key for GetData, the
		/// voucher one with the key for GetVoucherRData.
		/// </summary>
		private string _jsonContent = string.Empty;
		private string _jsonContentVoucherR = string.Empty;

		/// <summary>
		/// The tab commands write this field directly, not through OfferTabItem, and then call
		/// SetTabStatus, whose flag setters raise the visibility notifications.
		/// </summary>
		private MOOffersProspectViewModel.OffertTabItem _offertTabItem;
		/// <summary>
		/// Last position read by CheckGpsTurnOnInSystem; null after a failed lookup, in which case
		/// CanShowOffer rejects every offer.
		/// </summary>
		private Geocoordinate _geocoordinate;

		/// <summary>
		/// Starts true so the orange tab is marked active before SetTabStatus first runs, matching
		/// the default ORANGE tab value.
		/// </summary>
		private bool _isOrangeActive = true;
		private bool _isPartnerActive;
		private bool _isNearestActive;
		private bool _isFavouriteActive;
		private bool _isCodeActive;

		private string _noDataTitle = string.Empty;
		private string _noDataDesc = string.Empty;

		/// <summary>
		/// Page-level icon name; every tile builder overwrites it, so after a list is built it
		/// holds the icon of the last tile processed.
		/// </summary>
		private string _offerStatusImageSource = "";

		private bool _isB2BAssentsInfoVisible;
		private string _odeReverseTileKeyText = string.Empty;

		private bool _noDataVisibility;
		private bool _isUnlockCodeVisible;
		private bool _isODEReversedLoading;
		private bool _isEnableButton;

		private OfferTile _mainOffer = null;

		/// <summary>
		/// Full orange and partner lists built by ReloadData; the visible collections below are
		/// slices of one of them or tab-specific lists.
		/// </summary>
		private ObservableCollection<OfferTile> _orangeOffer = new ObservableCollection<OfferTile>();
		private ObservableCollection<OfferTile> _partnerOffer = new ObservableCollection<OfferTile>();
		/// <summary>
		/// OfferCollection holds items 1 to 5 of the selected list, and LastOfferCollection holds
		/// items 6 onward or the whole favourites or nearest list.
		/// </summary>
		private ObservableCollection<OfferTile> _offerCollection = new ObservableCollection<OfferTile>();
		private ObservableCollection<OfferTile> _lastOfferCollection = new ObservableCollection<OfferTile>();

		private string _errorMessageText = string.Empty;
		private InputStatus _isStatusType = InputStatus.Default;
		/// <summary>
		/// Set by the view; the select methods call it directly with the tail list, so it must be
		/// assigned before any data is loaded.
		/// </summary>
		public Action<List<OfferTile>> UpdateHeightOfListView;

		/// <summary>
		/// Key of the voucher being redeemed; OnAppearing retries it after the consents page
		/// returns. ReloadData clears it, and OnDisappearing clears it unless _canClearStaticData
		/// is false.
		/// </summary>
		public static string LastKey = null;
		// The consents pages pass their result back through OffersMainViewModel.AdditionalParameter.
		public static bool? AdditionalParameter { get => OffersMainViewModel.AdditionalParameter; set => OffersMainViewModel.AdditionalParameter = value; }

		#region ICommand

		public ICommand ODEReverseCommand
		{
			get;
			protected set;
		}

		public ICommand AssentB2BCommand
		{
			get;
			protected set;
		}

		public ICommand NoAssentB2BCommand
		{
			get;
			protected set;
		}

		public ICommand ScanCodeBtnCommand
		{
			get;
			protected set;
		}

		public ICommand ShowOrangeOffers
		{
			get;
			protected set;
		}

		public ICommand ShowPartnerOffers
		{
			get;
			protected set;
		}

		public ICommand ShowNearOffers
		{
			get;
			protected set;
		}

		public ICommand ShowFavouriteOffers
		{
			get;
			protected set;
		}

		public ICommand ShowCodeView
		{
			get;
			protected set;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The commands set the backing field instead of this property, so this notification fires
		/// only for outside assignments.
		/// </summary>
		public OffertTabItem OfferTabItem
		{
			get
			{
				return _offertTabItem;
			}

			set
			{
				if(SetProperty(ref _offertTabItem, value))
				{
					OnPropertyChanged("IsMainOfferVisible");
				}
			}
		}

		/// <summary>
		/// True only on the orange or partner tab when there is an offer at index 0 to show on top.
		/// </summary>
		public bool IsMainOfferVisible
		{
			get
			{
				return (IsOrangeActive || IsPartnerActive) && MainOffer != null;
			}
		}

		/// <summary>
		/// The code replaces OfferCollection rather than editing it in place, so the count change
		/// is announced through the OfferCollection setter.
		/// </summary>
		public bool IsStartCollectionVisible
		{
			get
			{
				return (IsOrangeActive || IsPartnerActive) && OfferCollection.Count > 0;
			}
		}

		/// <summary>
		/// Each tab flag raises the three derived visibility properties because all of them read
		/// the tab flags.
		/// </summary>
		public bool IsOrangeActive
		{
			get
			{
				return _isOrangeActive;
			}

			set
			{
				if(SetProperty(ref _isOrangeActive, value))
				{
					OnPropertyChanged("IsMainOfferVisible");
					OnPropertyChanged("IsStartCollectionVisible");
					OnPropertyChanged("bLastCollectionIsVisible");
				}
			}
		}

		public bool IsPartnerActive
		{
			get
			{
				return _isPartnerActive;
			}

			set
			{
				if(SetProperty(ref _isPartnerActive, value))
				{
					OnPropertyChanged("IsMainOfferVisible");
					OnPropertyChanged("IsStartCollectionVisible");
					OnPropertyChanged("bLastCollectionIsVisible");
				}
			}
		}

		public bool IsNearestActive
		{
			get
			{
				return _isNearestActive;
			}

			set
			{
				if(SetProperty(ref _isNearestActive, value))
				{
					OnPropertyChanged("IsMainOfferVisible");
					OnPropertyChanged("IsStartCollectionVisible");
					OnPropertyChanged("bLastCollectionIsVisible");
				}
			}
		}

		public bool IsFavouriteActive
		{
			get
			{
				return _isFavouriteActive;
			}

			set
			{
				if(SetProperty(ref _isFavouriteActive, value))
				{
					OnPropertyChanged("IsMainOfferVisible");
					OnPropertyChanged("IsStartCollectionVisible");
					OnPropertyChanged("bLastCollectionIsVisible");
				}
			}
		}

		public string NoDataTitle
		{
			get
			{
				return _noDataTitle;
			}

			set
			{
				SetProperty(ref _noDataTitle, value);
			}
		}

		public string NoDataDesc
		{
			get
			{
				return _noDataDesc;
			}

			set
			{
				SetProperty(ref _noDataDesc, value);
			}
		}

		public bool IsCodeActive
		{
			get
			{
				return _isCodeActive;
			}

			set
			{
				if(SetProperty(ref _isCodeActive, value))
				{
					OnPropertyChanged("IsMainOfferVisible");
					OnPropertyChanged("IsStartCollectionVisible");
					OnPropertyChanged("bLastCollectionIsVisible");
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
			get
			{
				return _isB2BAssentsInfoVisible;
			}

			set
			{
				SetProperty(ref _isB2BAssentsInfoVisible, value);
			}
		}

		/// <summary>
		/// The setter clears a shown error when the user types a different non-empty value, caps
		/// the key at 16 characters and enables the submit button only for non-empty text.
		/// </summary>
		public string ODEReverseTileKeyText
		{
			get
			{
				return _odeReverseTileKeyText;
			}

			set
			{
                // Clear Error Message on type key
                if (mIsErrorMessage && value != _odeReverseTileKeyText && !String.IsNullOrEmpty(value))
                {
                    ClearErrorMessages();
                }

                // A 17th character is not stored; raising the change makes the bound entry read
                // back the old 16-character value, so the extra character disappears.
                if (!string.IsNullOrEmpty(value) && value.Length > 16)
				{
					OnPropertyChanged("ODEReverseTileKeyText");
					return;
				}

				if(SetProperty(ref _odeReverseTileKeyText, value))
				{
					IsEnableButton = !string.IsNullOrEmpty(ODEReverseTileKeyText);
				}
			} 
		}

		public bool NoDataVisibility
		{
			get
			{
				return _noDataVisibility;
			}

			set
			{
				SetProperty(ref _noDataVisibility, value);
			}
		}

		public bool IsUnlockCodeVisible
		{
			get
			{
				return _isUnlockCodeVisible;
			}
			set
			{
				SetProperty(ref _isUnlockCodeVisible, value);
			}
		}

		public bool IsODEReversedLoading
		{
			get
			{
				return _isODEReversedLoading;
			}
			set
			{
				SetProperty(ref _isODEReversedLoading, value);
			}
		}

		/// <summary>
		/// Covers every tab except the code tab, which always shows the key input instead of a
		/// list.
		/// </summary>
		public bool bLastCollectionIsVisible
		{
			get
			{
				return (IsOrangeActive || IsPartnerActive || IsNearestActive || IsFavouriteActive) && LastOfferCollection.Count > 0;
			}
		}

		public ObservableCollection<OfferTile> OrangeOffer
		{
			get
			{
				return _orangeOffer;
			}

			set
			{
				SetProperty(ref _orangeOffer, value);
			}
		}

		public ObservableCollection<OfferTile> PartnerOffer
		{
			get
			{
				return _partnerOffer;
			}

			set
			{
				SetProperty(ref _partnerOffer, value);
			}
		}

		public ObservableCollection<OfferTile> OfferCollection
		{
			get
			{
				return _offerCollection;
			}

			set
			{
				if(SetProperty(ref _offerCollection, value))
				{
					OnPropertyChanged("IsStartCollectionVisible");
				}
			}
		}

		public ObservableCollection<OfferTile> LastOfferCollection
		{
			get
			{
				return _lastOfferCollection;
			}

			set
			{
				if(SetProperty(ref _lastOfferCollection, value))
				{
					OnPropertyChanged("bLastCollectionIsVisible");
				}
			}
		}

		/// <summary>
		/// ODEReverseCommand is cast to Command here, so it must exist before this runs; the
		/// constructor creates it before any text can be set.
		/// </summary>
		public bool IsEnableButton
		{
			get 
			{
				return _isEnableButton;
			}

			set
			{
				// ChangeCanExecute makes bound buttons query the command again after the enabled
				// state changes.
				SetProperty(ref _isEnableButton, value);
				((Command)(ODEReverseCommand)).ChangeCanExecute();
			}
		}

		/// <summary>
		/// Help form ODE 
		/// </summary>
		public string ErrorMessageText
		{
			get
			{
				return _errorMessageText;
			}

			set
			{
				// mIsErrorMessage is derived from this text, so it has to be announced here as
				// well.
				SetProperty(ref _errorMessageText, value);
				OnPropertyChanged("mIsErrorMessage");
			}
		}

		/// <summary>
		/// True for any non-null, non-empty text; ClearErrorMessages sets null, which turns it off.
		/// </summary>
		public bool mIsErrorMessage
		{
			get
			{
				return ErrorMessageText != null && ErrorMessageText != string.Empty;
			}
		}

		/// <summary>
		/// Help form ODE 
		/// </summary>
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

		public OfferTile MainOffer
		{
			get
			{
				return _mainOffer;
			}

			set
			{
				if(SetProperty(ref _mainOffer, value))
				{
					OnPropertyChanged("IsMainOfferVisible");
				}
			}
		}

		/// <summary>
		/// Barcode scanning is offered only on Android and iOS.
		/// </summary>
		public bool bIsCodeScanningButtonVisible
		{
			get
			{
                return Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS;
            }
		}

		protected override bool HasFabInternal
		{
			get
			{
				return true;
			}
		}

		#endregion Properties

		/// <summary>
		/// Clears every tab flag and the code input first, then sets only the one matching
		/// _offertTabItem; the CODE tab also shows the unlock-code input.
		/// </summary>
		private void SetTabStatus()
		{
			IsOrangeActive = false;
			IsPartnerActive = false;
			IsNearestActive = false;
			IsFavouriteActive = false;
			IsCodeActive = false;
			IsUnlockCodeVisible = false;

			switch(_offertTabItem)
			{
				case OffertTabItem.ORANGE:
					IsOrangeActive = true;
					break;
				case OffertTabItem.PARTNER:
					IsPartnerActive = true;
					break;
				case OffertTabItem.FAVOURITE:
					IsFavouriteActive = true;
					break;
				case OffertTabItem.NEARST:
					IsNearestActive = true;
					break;
				case OffertTabItem.CODE:
					IsCodeActive = true;
					IsUnlockCodeVisible = true;
					break;
			}
		}

		/// <summary>
		/// Progress stays on from here until the first data load ends, which also blocks the tab
		/// commands.
		/// </summary>
		public MOOffersProspectViewModel() : base()
		{
			NavAvatarButtonIsVisible = false;
			IsCodeActive = false;

			ChangeViewProgressState(true);

			// Each tab command does nothing while progress shows or when its tab is already
			// selected; otherwise it logs the tap, shows progress, switches tab and loads.
			// Example: tapping Orange on the orange tab returns at once.
			ShowOrangeOffers = new Command(async () =>
			{
				if(ProgressVisibility || _offertTabItem == OffertTabItem.ORANGE)
				{
					return;
				}
				_analyticsService.TrackAction("Click", "Oferta", "oferta Orange");
                ChangeViewProgressState(true);
                _offertTabItem = OffertTabItem.ORANGE;
                SetTabStatus();

                await SelectOrangeOffers();
			});

			ShowPartnerOffers = new Command(async () =>
			{
				if(ProgressVisibility || _offertTabItem == OffertTabItem.PARTNER)
				{
					return;
				}
                _analyticsService.TrackAction("Click", "Oferta", "oferta Partnerskie");
                ChangeViewProgressState(true);
                _offertTabItem = OffertTabItem.PARTNER;
                SetTabStatus();

                await SelectPartnerOffers();
			});

			ShowNearOffers = new Command(async () =>
			{
				if(ProgressVisibility || _offertTabItem == OffertTabItem.NEARST)
				{
					return;
				}
                _analyticsService.TrackAction("Click", "Oferta", "oferta w pobliżu");

                ChangeViewProgressState(true);
                _offertTabItem = OffertTabItem.NEARST;
                SetTabStatus();

                // The previous tab's tail list is emptied before the slow GPS lookup so it does
                // not stay on screen under the nearest tab.
                LastOfferCollection.Clear();
                await SelectNearestOffers();
            });

			ShowFavouriteOffers = new Command(async () =>
			{
				if(ProgressVisibility || _offertTabItem == OffertTabItem.FAVOURITE)
				{
					return;
				}
                _analyticsService.TrackAction("Click", "Oferta", "oferta ulubione");

                ChangeViewProgressState(true);

                _offertTabItem = OffertTabItem.FAVOURITE;

                SetTabStatus();


                await SelectFavouriteOffers();
			});

			// The code tab needs no data, so progress is turned off at once and the lists are
			// simply emptied.
			ShowCodeView = new Command(() =>
			{
				if(ProgressVisibility || _offertTabItem == OffertTabItem.CODE)
				{
					return;
				}
                _analyticsService.TrackAction("Click", "Oferta", "oferta kod promocyjny");

				ChangeViewProgressState(false);
                _offertTabItem = OffertTabItem.CODE;

				SetTabStatus();

				ShowUnlockCode();
			});

			// Sends a locally built accepted consent for the current product, then hides the
			// consent info and rebuilds tiles from the cached data.
			AssentB2BCommand = new Command(async () =>
			{
                _analyticsService.TrackAction("Click", "Oferta", $"oferta zgody jednorazowa {"tak"}");

                assent a = new assent
                {
                    assentId = ID_FOR_DEFAULT_ASSENT,
                    assentName = Str.vOMPB2BAssentTitle.Value(),
                    assentShortDesc = Str.vOMPB2BAssentDesc.Value(),
                    isLocal = "true",
                    assentStatus = "a",
                };

                SetAssents modifyAssent = new SetAssents(LastUsedProduct.mSecondApiId, a);
				// The cached consents are invalidated first so that the next read of them comes
				// from the server and includes the new consent.
				await _apiInterface.InvalidateCache(ApiDataTypes.M_SET_ASSENTS);
                await _apiInterface.GetData(modifyAssent);

				IsB2BAssentsInfoVisible = false;

                ExtendedChangeViewProgressState(true);
				await ReloadData();
			});

			// Declining the consent leaves the offers screen for the dashboard.
			NoAssentB2BCommand = new Command(() =>
			{
                _analyticsService.TrackAction("Click", "Oferta", $"oferta zgody jednorazowa {"nie"}");

                App.ShowMainScreen<DashboardPage>(null, true);
			});

            ODEReverseCommand = new Command(async () =>
			{
				await UnblockODEReversedOffers(ODEReverseTileKeyText);
			});

			ScanCodeBtnCommand = new Command(ScanOfferBarCode);

			// Request list reused by GetData; it starts empty so the first GetData call adds the
			// consents request.
			cgf = new List<ApiBaseObject>();
			_defaultPageTag = GlobalSettings.OFFER_TAG;
		}

		protected override NavBarMenuButtonType RequestedButtonType()
		{
			return NavBarMenuButtonType.Cancel;
		}

		/// <summary>
		/// Splits OrangeOffer by position: index 0 becomes MainOffer, indexes 1 to 5
		/// OfferCollection, and index 6 onward LastOfferCollection. Example: 8 tiles give the main
		/// offer, 5 group tiles and the tiles at indexes 6 and 7. An empty list gives a null
		/// MainOffer and two empty collections.
		/// </summary>
		private async Task SelectOrangeOffers()
		{
			ShowNoData(false);
            MainOffer = OrangeOffer.FirstOrDefault();

			List<OfferTile> groupCollection = new List<OfferTile>();
			List<OfferTile> lastOfferCollection = new List<OfferTile>();

			if(OrangeOffer.Any())
			{
				for(int i = 1; i < OrangeOffer.Count(); i++)
				{
					if (i < 6)
					{
						groupCollection.Add(OrangeOffer[i]);
					}
					if (i > 5)
					{
						lastOfferCollection.Add(OrangeOffer[i]);
					}
				}
			}
			LastOfferCollection = new ObservableCollection<OfferTile>(lastOfferCollection);
			OfferCollection = new ObservableCollection<OfferTile>(groupCollection);

			// Only the tail list is passed to the view's height callback; the group of five is not
			// included.
			UpdateHeightOfListView(lastOfferCollection);
			await Task.Delay(50);
			ChangeViewProgressState(false);
		}

		/// <summary>
		/// Same split as SelectOrangeOffers, applied to PartnerOffer.
		/// </summary>
		private async Task SelectPartnerOffers()
		{
			ShowNoData(false);

            MainOffer = PartnerOffer.FirstOrDefault();
			
			List<OfferTile> groupCollection = new List<OfferTile>();
			List<OfferTile> lastOfferCollection = new List<OfferTile>();

			if(PartnerOffer.Any())
			{
				for (int i = 1; i < PartnerOffer.Count(); i++)
                {
					if (i < 6)
					{
						groupCollection.Add(PartnerOffer[i]);
					}
					if (i > 5)
					{
						lastOfferCollection.Add(PartnerOffer[i]);
					}
				}
			}
			LastOfferCollection = new ObservableCollection<OfferTile>(lastOfferCollection);
			OfferCollection = new ObservableCollection<OfferTile>(groupCollection);

			UpdateHeightOfListView(lastOfferCollection);
			await Task.Delay(50);
			ChangeViewProgressState(false);
		}

		/// <summary>
		/// Progress covers the whole GPS lookup and the building of the nearby list.
		/// </summary>
		private async Task SelectNearestOffers()
		{
			ChangeViewProgressState(true);
			await CheckGps();
			ChangeViewProgressState(false);
		}

		/// <summary>
		/// Passing false only hides the message; passing true fills in the default texts wherever
		/// the given title or description is null or empty.
		/// </summary>
		private void ShowNoData(bool showNoData, string title = null, string description = null)
		{
			if(!showNoData)
			{
				NoDataVisibility = false;
				return;
			}

			if(string.IsNullOrEmpty(title))
			{
				title = Str.TILEINFO_NO_DATA_TITLE.Value();
			}

			if(string.IsNullOrEmpty(description))
			{
				description = Str.TILEINFO_NO_DATA_CONTENT.Value();
			}


			NoDataTitle = title;
			NoDataDesc = description;
			NoDataVisibility = showNoData;
		}

		
		/// <summary>
		/// Builds the favourites list from the local offers table, walking it from last to first so
		/// it shows in the reverse of the read order. Each tile is checked against the same table,
		/// so ordinary offers come out marked saved. An empty table shows the favourites-specific
		/// empty message.
		/// </summary>
		private async Task SelectFavouriteOffers()
		{
            List<AppObjectOfferProduct> savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

            List<OfferTile> lGroupOrange = new List<OfferTile>();

			if (savedOffers != null && savedOffers.Count > 0)
			{
				for (int i = savedOffers.Count - 1; i >= 0; --i)
				{
					AppObjectOfferProduct item = savedOffers[i];

					AddOfferTile(lGroupOrange, item, savedOffers);
				}
			}

			foreach (OfferTile item in lGroupOrange)
			{
				// The foreach variable is a fresh variable in each iteration, so every command
				// opens its own tile.
				item.TapCommand = new Command<object>((object obj) =>
				{
					if (item != null)
					{
						OfferElement_OnTapped(item);
					}
				});
			}

			LastOfferCollection = new ObservableCollection<OfferTile>(lGroupOrange);
			UpdateHeightOfListView(lGroupOrange);

			ShowNoData(LastOfferCollection.Count == 0, Str.vOMPSavedNoDataTitleText.Value(), Str.vOMPSavedNoDataContentText.Value());

			ChangeViewProgressState(false);
		}

		/// <summary>
		/// Empties both lists so the code tab shows only the key input.
		/// </summary>
		private void ShowUnlockCode()
		{
			LastOfferCollection = new ObservableCollection<OfferTile>();
			OfferCollection = new ObservableCollection<OfferTile>();

			ShowNoData(false);
		}

		/// <summary>
		/// Back on this screen logs the user out; LogoutUser is async void, so this returns before
		/// the logout finishes.
		/// </summary>
		public override bool HardwareButtons_BackPressed()
		{
			LogoutUser();
			return false;
		}

		/// <summary>
		/// Reads ActiveUser.mId, so it expects an active user; it removes that user, clears the
		/// active user and opens the login start screen.
		/// </summary>
		private async void LogoutUser()
		{
			var user = _userManager.ActiveUser;
			await _userManager.RemoveUser(user.mId);
			// Logout
			_userManager.ActiveUser = null;

			await SplashViewModel.OpenLoginStartScreen(LoginPageNavigationType.START);
		}

		/// <summary>
		/// The navigation bar's Cancel button behaves exactly like the hardware back button.
		/// </summary>
		internal override async Task OnNavBarButtonPressed()
		{
			await Task.FromResult(false);
			HardwareButtons_BackPressed();
		}

		/// <summary>
		/// A start date in the future takes precedence over the end date. Whole days are truncated:
		/// a start 3.5 days ahead gives 3 for the plural-form choice, and an end 1.9 days away
		/// gives 1, which falls into the "today" text. An end 5.2 days away gives the X-days text
		/// with 5, a past end gives the outdated text, and no usable dates give an empty string.
		/// </summary>
		public static string GetOfferDateDescription(DateTime? lStartDate, DateTime? lEndDate)
		{
			DateTime currentDate = DateTime.Now;

			if(lStartDate.HasValue && lStartDate.Value > currentDate)
			{
				return StringHelper.LocalizeNumerals((int)(lStartDate.Value - currentDate).TotalDays, 
						Str.OCPIOfferInFutureOne.Value(), 
						Str.OCPIOfferInFutureOther.Value(),
						Str.OCPIOfferInFutureFew.Value());
			}
			else if(lEndDate.HasValue)
			{
				if(currentDate > lEndDate.Value)
				{
					return Str.OCPIOfferOutdated.Value();
				}
				else
				{
					int diffDays = (int) (lEndDate.Value - currentDate).TotalDays;

					if(diffDays <= 1)
					{
						return Str.OCPIOfferToday.Value();
					}
					else
					{
						return Str.OCPIOfferXDays.Value(diffDays);
					}
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Reads only the cached contract data and accepts it when the call succeeded or the result
		/// came from cache; true only for a customer whose segment is biz.
		/// </summary>
		private bool IsB2B()
		{
			var getContractData = (_apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData);
			if(getContractData != null)
			{
				if((getContractData.ApiDataError.ErrorCode == 0) || getContractData.ApiDataError.CachedData)
				{
					if(getContractData.Customer != null)
					{
                        if (getContractData.Customer.segment.Equals(customerSegment.biz))
                        {
                            return true;
                        }
					}

				}
			}

			return false;
		}

		/// <summary>
		/// Handles three entry cases: returning from the account-code question skips everything
		/// once, returning from another page (IsBack) either applies the consents result or
		/// refreshes saved flags, and a fresh appearance runs a full refresh on the current tab.
		/// </summary>
		internal override async Task OnAppearing(object lNavigationInParams)
		{
			await base.OnAppearing(lNavigationInParams);

			if(IsFromAccountCodeTile)
			{
				IsFromAccountCodeTile = false;
				return;
			}

			if(IsBack)
			{
				// A consents result is present. True retries the pending key, or refetches when
				// there is none; false drops the key with a consents-needed alert, or shows the
				// default error and stops.
				if(AdditionalParameter != null)
				{
					if(AdditionalParameter.Value)
					{
						AdditionalParameter = null;
						ExtendedChangeViewProgressState(true);
						if(LastKey != null)
						{
							// The retry takes over the whole flow, so ReloadData below is skipped
							// on this path.
							await UnblockODEReversedOffers(LastKey);
							return;
						}
						else
						{
							await GetData();
						}
					}
					else
					{
						AdditionalParameter = null;
						if(LastKey != null)
						{
							LastKey = null;
							await DisplayAlert(Str.OCPINeededAssents.Value(), null, null, null, null, false, false);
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

                // If back from offer details page update status of saved
                await CheckOfferIsSavedStatus();
            }
			else
			{
				ExtendedChangeViewProgressState(true);
                // Restore default tab
                SetTabStatus();
                await RefreshData();
			}
        }

        /// <summary>
        /// Re-reads the saved offers and updates each tile's saved flag and icon by matching
        /// OfferId; offer-for-you tiles in the orange list are skipped. On the favourites tab the
        /// list is rebuilt the same way as in SelectFavouriteOffers.
        /// </summary>
        private async Task CheckOfferIsSavedStatus()
        {
            List<AppObjectOfferProduct> savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

            if (OrangeOffer != null)
            {
                foreach (var item in OrangeOffer)
                {
                    if (!item.IsOfferForYou)
                    {
                        item.IsSaved = savedOffers.FirstOrDefault((x) => { return x.OfferId == item.OfferId; }) != null;
                        UpdateOrangeOfferCornerStatus(item);
                    }
                }
            }
            if (PartnerOffer != null)
            {
                foreach (var item in PartnerOffer)
                {
                    item.IsSaved = savedOffers.FirstOrDefault((x) => { return x.OfferId == item.OfferId; }) != null;
                    UpdatePartnerOfferCornerStatus(item);
                }
            }

            if (IsFavouriteActive)
            {
                List<OfferTile> lGroupOrange = new List<OfferTile>();

                if (savedOffers != null && savedOffers.Count > 0)
                {
                    for (int i = savedOffers.Count - 1; i >= 0; --i)
                    {
                        AppObjectOfferProduct item = savedOffers[i];

                        AddOfferTile(lGroupOrange, item, savedOffers);
                    }
                }

                foreach (OfferTile item in lGroupOrange)
                {
                    item.TapCommand = new Command<object>((object obj) =>
                    {
                        if (item != null)
                        {
                            OfferElement_OnTapped(item);
                        }
                    });
                }


                LastOfferCollection = new ObservableCollection<OfferTile>(lGroupOrange);

                ShowNoData(LastOfferCollection.Count == 0, Str.vOMPSavedNoDataTitleText.Value(), Str.vOMPSavedNoDataContentText.Value());

                UpdateHeightOfListView(lGroupOrange);
            }
        }

		/// <summary>
		/// Sets both the tile icon and the page-level icon, so the page-level value ends up
		/// matching the last tile updated.
		/// </summary>
		private void UpdateOrangeOfferCornerStatus(OfferTile offer)
		{
			if(offer.IsSaved)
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
			if(offer.IsSaved)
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

		private void ShowB2BAssentInfo()
		{
			IsB2BAssentsInfoVisible = true;
		}

		/// <summary>
		/// A normal leave clears the pending voucher key; a leave flagged for a child page keeps it
		/// once and re-arms the flag for the next time.
		/// </summary>
		internal override void OnDisappearing()
		{
			base.OnDisappearing();

			if(_canClearStaticData)
			{
				LastKey = null;
			}
			else
			{
				_canClearStaticData = true;
			}
		}

		//override on tap
		internal override async Task OnFabItem4Pressed(bool lIsOffer = false, string code = "")
		{
			await base.OnFabItem4Pressed(true, "");
		}

		internal override Task OnFabItem3Pressed(bool lIsOffer = false)
		{
			return base.OnFabItem3Pressed(true);
		}

		/// <summary>
		/// Redeems a voucher key. An empty key gives the code error. A 200 response with required
		/// consents for a logged user checks those consents and opens the consents page. A 200
		/// response otherwise saves the returned offers and switches to favourites. A 404 gives the
		/// code error and anything else the generic error.
		/// </summary>
		public async Task UnblockODEReversedOffers(string key)
		{
			ClearErrorMessages();

			if (key == string.Empty)
            {
				ShowODEVoucherRError(Str.ODEReverseCodeError.Value(), InputStatus.ValidationNegative);
				return;
			}

            _analyticsService.TrackAction("Click", "Oferta", $"oferta kod promocyjny {key} zrealizuj");
            IsODEReversedLoading = true;

			// Stored before the request so OnAppearing can retry this key after the consents page
			// returns.
			LastKey = key;

			await GetVoucherRData(key);

			// The posted response is not returned by GetVoucherRData; it is read back here from
			// the API cache.
			var lApiOdeRootVoucher = (ApiOdeRootObjectVoucher) (object) _apiInterface.LoadData<ApiOdeRootObjectVoucher>();

			if (lApiOdeRootVoucher != null && lApiOdeRootVoucher.HttpStatus == 200)// Lenient option - voucher is valid - proceed and navigate to assents    
			{
				if (lApiOdeRootVoucher.assents != null && lApiOdeRootVoucher.assents.Length > 0 && IsLoggedUser())
				{
                    var currentVoucher = lApiOdeRootVoucher;

                    List<ApiOdeRequiredAssentObject> lRequiredAssentList = new List<ApiOdeRequiredAssentObject>();
                    List<assent> lNeededAssentsList = new List<assent>();

                    var lAssents = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;

					ShowError(lAssents, false, null, false, false);

					// When an account-code question is pending, it is asked first and LastKey is
					// kept across that navigation.
					if (_pendingCodeAccountQuestion)
					{
						_canClearStaticData = false;

						await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
					}

					if (lAssents == null || (lAssents.ApiDataError != null && lAssents.ApiDataError.ErrorCode != 0))
					{
						ExtendedChangeViewProgressState(false);
						IsODEReversedLoading = false;
						return;
					}

					// Each voucher consent id is converted to a string and looked up in the user's
					// consents. A missing id aborts with the generic error; an id present but not
					// in status A is added once to the needed list. Example: voucher [3, 7], with
					// 3 accepted and 7 not, gives needed [7].
					if (lAssents.AssentList != null && lAssents.AssentList.Count > 0)
					{
						bool hasNeededAssent = false;
						foreach (int assentCurrent in currentVoucher.assents)
						{
							string lAssentIdString = assentCurrent.ToString();
							var assent = lAssents.AssentList.FirstOrDefault((x) => { return x.assentId == lAssentIdString; });
							if (assent == null)
							{
								hasNeededAssent = true;
								break;
							}
							else if (assent.assentStatus != GetAssents.ASSENT_STATUS_A && lNeededAssentsList.FirstOrDefault((y) => { return y.assentId == lAssentIdString; }) == null)
							{
								lNeededAssentsList.Add(assent);
							}
						}
						if (hasNeededAssent)
						{
							ShowVoucherReveredError(1);
							IsODEReversedLoading = false;
							return;
						}
					}
					// Required consents with incentives are deduplicated by id before they are
					// handed to the consents page.
					if (currentVoucher.assentList != null)
					{
						foreach (ApiOdeRequiredAssentObject lRequiredAssent in currentVoucher.assentList)
						{
							if (lRequiredAssentList.FirstOrDefault((a) => a.id == lRequiredAssent.id) == null)
							{
								lRequiredAssentList.Add(lRequiredAssent);
							}
						}
					}
					// LastKey must survive the navigation, because the consents page result brings
					// the user back here to retry it.
					_canClearStaticData = false;
                    IsODEReversedLoading = false;

                    await NavigationService.NavigateAsync<OdeAssentsWithIncentivePage>(new OdeAssentsBundle(lNeededAssentsList, lRequiredAssentList));
					return;
				}
				else
				{
					if (lApiOdeRootVoucher.partnerOfferList != null)
					{
                        var lAllPartnerOffers = lApiOdeRootVoucher.AllOfferList;

						if (lAllPartnerOffers != null)
						{
							// Each returned offer is stored in the local table that the favourites
							// tab reads, so the switch below shows them.
							foreach (AppObjectOfferProduct newOffer in lAllPartnerOffers)
							{
								await SaveOffer(newOffer);
							}

							await DisplayAlert(Str.ODPSavedOffer.Value(), null, null, null, null, false, false);

							_canClearStaticData = false;
							ChangeViewProgressState(true);
							_offertTabItem = OffertTabItem.FAVOURITE;
							SetTabStatus();

							await SelectFavouriteOffers();
						}
					}
				}
			}
			else if(lApiOdeRootVoucher != null && lApiOdeRootVoucher.HttpStatus == 404)
			{
				ShowVoucherReveredError(0);
			}
			else
			{
				ShowVoucherReveredError(1);
			}

			// Setting empty text disables the submit button but does not clear an error just
			// shown, because the setter clears errors only for non-empty input. The early returns
			// above skip this reset.
			IsODEReversedLoading = false;
			ODEReverseTileKeyText = string.Empty;
		}
        
		/// <summary>
		/// Copies the stream from its current position into memory and returns the bytes.
		/// </summary>
		public static byte[] ReadFully(Stream input)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				input.CopyTo(ms);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Stores the offer in the same local table that the favourites list and the saved checks
		/// read from.
		/// </summary>
		internal async Task SaveOffer(AppObjectOfferProduct lOffer)
		{
			await _dataBase.SaveNewInTable(lOffer);
		}

		/// <summary>
		/// Code 0 shows the invalid-code text; any other value shows the generic error text.
		/// </summary>
		private void ShowVoucherReveredError(int errorCode)
		{
			if(errorCode == 0)
			{
                ShowODEVoucherRError(Str.ODEReverseCodeError.Value(), InputStatus.ValidationNegative);
			}
			else
			{
				ShowODEVoucherRError(Str.ODEReverseOtherError.Value(), InputStatus.ValidationNegative);
			}
		}

		private void ShowODEVoucherRError(string error, InputStatus type)
		{
			ErrorMessageText = error;
			IsStatusType = type;
		}

		private void ClearErrorMessages()
		{
            ErrorMessageText = null;
            IsStatusType = InputStatus.Default;
		}

		/// <summary>
		/// Both bodies carry isLogged 0 and an empty consents array; with a key the result goes to
		/// the voucher body, without one to the list body. Both are posted to the same endpoint.
		/// </summary>
		private void PrepareOdeRequest(string key = null)
		{
			ApiOdePostJson odePostJson = new ApiOdePostJson();
			odePostJson.isLogged = 0;

			List<string> assents = new List<string>();
			odePostJson.assents = assents.ToArray();

			if(key != null)
			{
				odePostJson.key = key;
				_jsonContentVoucherR = JsonConvert.SerializeObject(odePostJson);
			}
			else
			{
				_jsonContent = JsonConvert.SerializeObject(odePostJson);
			}
		}

		private void ExtendedChangeViewProgressState(bool lIsProgress)
		{
			ChangeViewProgressState(lIsProgress);
		}

		/// <summary>
		/// Routing order: Środa z Orange tiles first, then offer-for-you banners, with analytics
		/// split by static or dynamic template, then placeholder tiles are ignored, then grouped
		/// offers or single-offer details. Every navigation is preceded by keeping LastKey.
		/// </summary>
		internal async void OfferElement_OnTapped(OfferTile lClickedElement)
		{
			var lTile = lClickedElement;

			if(lTile != null)
			{
				_analyticsService.TrackAction("Click", "Oferta", $"oferta szczegóły {lClickedElement.OfferId}");
				if(lTile.SourceObject is AppObjectOfferProduct && (lTile.SourceObject as AppObjectOfferProduct).mIsSrodaZOrange)
				{
					_canClearStaticData = false;
					await NavigationService.NavigateAsync<SrodyZOrangeOfferPage>();
				}
				else if(lTile.IsOfferForYou)
				{
					GetOfferForYouAPI.OfferForYou offerForYou = (GetOfferForYouAPI.OfferForYou)lTile.SourceObject;
					if(offerForYou.mTemplate == DataModel.Api.ApiRawObjects.Ocp.templateType.Static)
                    {
						_analyticsService.TrackAction("Click", "Oferta", $"oferta baner statyczny {lClickedElement.OfferId}");
                    } 
					else
                    {
                        _analyticsService.TrackAction("Click", "Oferta", $"oferta baner dynamiczny {lClickedElement.OfferId}");
                    }
					
                    _canClearStaticData = false;
					await NavigationService.NavigateAsync<OfferForYouPage>(new DataBundle<GetOfferForYouAPI.OfferForYou>(offerForYou));
				}
				else
				{
					if(lClickedElement.OfferId == ID_FOR_NO_OFFER_TILE)
					{
						return;
					}

					_canClearStaticData = false;

					AppObjectOfferProduct item = lTile.SourceObject as AppObjectOfferProduct;

					// Assumes a tile reaching this branch wraps an AppObjectOfferProduct, which
					// holds for the tiles built by the product overload of AddOfferTile.
					if(item.IsGroupedOffer)
					{
						await NavigationService.NavigateAsync<OfferGroupedPage>(new OfferProductBundle(item));
					}
					else
					{
						await NavigationService.NavigateAsync<OfferDetailsPage>(new OfferProductBundle(item));
					}
				}
			}
			else
			{
				Log.d(this, "DataContext is null!", "OfferElement_OnTapped");
				return;
			}
		}

		/// <summary>
		/// Reads the consents that GetData fetched just before; because &amp;&amp; binds tighter
		/// than ||, it stops when they are missing, or when an error object carries a non-zero
		/// code. Otherwise it fetches the offers for you, reusing the cached request object when
		/// one exists.
		/// </summary>
		private async Task GetOfferForYou()
		{
			var getAssents = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;

			ShowError(getAssents, true, null, false, false);

			if(getAssents == null || getAssents.ApiDataError != null && getAssents.ApiDataError.ErrorCode != 0)
            {
				return;
			}

			GetOfferForYouAPI offersForYou = _apiInterface.LoadData(ApiDataTypes.O_GET_ECARE_OFFER_FOR_YOU) as GetOfferForYouAPI;

			if(offersForYou == null)
            {
				offersForYou = new GetOfferForYouAPI();
			}
			await _apiInterface.GetData(offersForYou);

		}

		/// <summary>
		/// Order matters: consents are fetched first because GetOfferForYou reads them from cache,
		/// and then the offer list is posted. All results stay in the API cache, where ReloadData
		/// later reads them with LoadData.
		/// </summary>
		public async Task GetData(string lAuthInfo = null)
		{
			if(cgf.Count == 0)
			{
				cgf.Add(new GetAssents(LastUsedProduct.mSecondApiId, getAssentsAPIInWithParams.no, true));
			}
			cgf = await _apiInterface.GetData(cgf);
			await GetOfferForYou();
			PrepareOdeRequest();
			await _apiInterface.PostJsonData<ApiOdeRootObject>(GlobalSettings.JsonApiOdeVerifyPartensOffers, _jsonContent);
		}

		/// <summary>
		/// Posts the key-bearing body; UnblockODEReversedOffers reads the response from the cache
		/// afterwards.
		/// </summary>
		public async Task GetVoucherRData(string key)
		{
			PrepareOdeRequest(key);
            await _apiInterface.PostJsonData<ApiOdeRootObjectVoucher>(GlobalSettings.JsonApiOdeVerifyPartensOffers, _jsonContentVoucherR);
		}

		private bool IsLoggedUser()
		{
			return _userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount;
		}

		/// <summary>
		/// Fetches everything and then rebuilds the tiles from the fetched data.
		/// </summary>
		public override async Task RefreshData(string lAuthInfo = null)
		{
			ExtendedChangeViewProgressState(true);
			
			await GetData(lAuthInfo);

			await ReloadData();
		}

		/// <summary>
		/// Rebuilds the lists from cached data only. With an offer list, each side is sorted by
		/// descending priority and geolocated offers are left out for the nearest tab; orange
		/// starts with offers for you. A 404 gives offers for you plus an optional Środa z Orange
		/// tile. Any other response shows an error and stops. Every empty group gets a placeholder
		/// tile.
		/// </summary>
		public override async Task ReloadData()
		{
			LastKey = null;

			OrangeOffer = new ObservableCollection<OfferTile>();
			PartnerOffer = new ObservableCollection<OfferTile>();
			OfferCollection = new ObservableCollection<OfferTile>();
			LastOfferCollection = new ObservableCollection<OfferTile>();
			MainOffer = null;

			List<OfferTile> lGroupOrange = new List<OfferTile>();
			List<OfferTile> lGroupPartner = new List<OfferTile>();

			var lOdeItems = (ApiOdeRootObject) (object) _apiInterface.LoadData<ApiOdeRootObject>();

			if(lOdeItems != null)
			{
				List<AppObjectOfferProduct> savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

				if(lOdeItems.partnerOfferList != null)
				{

					List<AppObjectOfferProduct> lMergedOfferList = lOdeItems.PartnerList.ToList();
					List<AppObjectOfferProduct> lMergedOrangeOfferList = lOdeItems.OrangeList.ToList();
					lMergedOfferList = lMergedOfferList.OrderByDescending(x => x.mPriority).ToList();
					lMergedOrangeOfferList = lMergedOrangeOfferList.OrderByDescending(x => x.mPriority).ToList();

					foreach (AppObjectOfferProduct newItem in lMergedOfferList)
					{
						if(newItem.Geolocation?.geolocation == null || newItem.Geolocation.geolocation.Count == 0)
						{
							AddOfferTile(lGroupPartner, newItem, savedOffers);
						}
					}

					AddOffersForYou(lGroupOrange);

					foreach (AppObjectOfferProduct newItem in lMergedOrangeOfferList)
					{
						if(newItem.Geolocation?.geolocation == null || newItem.Geolocation.geolocation.Count == 0)
						{
							AddOfferTile(lGroupOrange, newItem, savedOffers);
						}
					}

					List<OfferTile> groupOrange = new List<OfferTile>();
					foreach (OfferTile item in lGroupOrange)
					{
						groupOrange.Add(item);
					}
					if (groupOrange.Count == 0)
					{
						AddCustomTile(groupOrange, ID_FOR_NO_OFFER_TILE, true, savedOffers);
					}
					OrangeOffer = new ObservableCollection<OfferTile>(groupOrange);

					foreach (OfferTile item in OrangeOffer)
					{
						item.TapCommand = new Command<object>((object obj) =>
						{
							if (item != null)
							{
								OfferElement_OnTapped(item);
							}
						});
					}

					List<OfferTile> groupPartner = new List<OfferTile>();
					foreach (OfferTile item in lGroupPartner)
					{
						groupPartner.Add(item);
					}
					if (groupPartner.Count == 0)
					{
						AddCustomTile(groupPartner, ID_FOR_NO_OFFER_TILE, false, savedOffers);
					}
					PartnerOffer = new ObservableCollection<OfferTile>(groupPartner);

					foreach (OfferTile item in PartnerOffer)
					{
						item.TapCommand = new Command<object>((object obj) =>
						{
							if (item != null)
							{
								OfferElement_OnTapped(item);
							}
						});
					}
				}
				else if(lOdeItems.HttpStatus == 404)
				{
					List<OfferTile> groupOrange = new List<OfferTile>();
					AddOffersForYou(groupOrange);
					if (groupOrange.Count == 0)
                    {
						AddCustomTile(groupOrange, ID_FOR_NO_OFFER_TILE, true, savedOffers);
					}
					OrangeOffer = new ObservableCollection<OfferTile>(groupOrange);

					List<OfferTile> lGroupSZO = new List<OfferTile>();
					if(_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount && _userManager.ActiveUser.mLoginType == LoginType.ECARE)
					{
						AddSrodyZOrange(lGroupSZO, savedOffers);
					}
					if (lGroupSZO.Count == 0)
                    {
						AddCustomTile(lGroupSZO, ID_FOR_NO_OFFER_TILE, false, savedOffers);
					}
					PartnerOffer = new ObservableCollection<OfferTile>(lGroupSZO);
				}
				else
				{
					// On this path the method returns before the registration prompt and before
					// filling the visible collections.
					if(!string.IsNullOrWhiteSpace(lOdeItems.Description))
					{
						ShowError(lOdeItems.Description);
					}
					else
					{
						ShowDefaultError();
					}

					ExtendedChangeViewProgressState(false);
					return;
				}
			}
			else
			{
				// A missing response still falls through, so empty collections are selected and
				// the registration prompt can appear.
				ShowDefaultError();
			}

			await base.ReloadData();
			ExtendedChangeViewProgressState(false);

			if(_showRegistrationInfo)
			{
				_showRegistrationInfo = false;

				await DisplayAlertTwoButtons(Str.ProspectRegistrationQuestion.Value(), Str.PageWelcomeBtnFinish.Value(), Str.vLPRegistration.Value(), null, async () =>
				{
					await NavigationService.NavigateAsync<MORegistrationPage>(new RegistrationBundle(RegistrationPageNavigationType.NORMAL));
				}, Str.INFORMATION_TITLE.Value(), null);
			}
			
            // Always fills the visible collections from OrangeOffer and then hides progress.
            await SelectOrangeOffers();

        }

		/// <summary>
		/// Adds banners only when the cached response has error code 0 and at least one offer.
		/// </summary>
		private void AddOffersForYou(List<OfferTile> lGroupOrange)
        {
			var offerForYou = (_apiInterface.LoadData(ApiDataTypes.O_GET_ECARE_OFFER_FOR_YOU) as GetOfferForYouAPI);
			if (offerForYou != null)
            {
				if(offerForYou.ApiDataError.ErrorCode == 0 && offerForYou.OffersForYou.Count > 0)
				{
					foreach (var offer in offerForYou.OffersForYou)
					{
						AddOfferTile(lGroupOrange, offer);
					}
				}
			}
		}

		/// <summary>
		/// Shows the generic load-error tile.
		/// </summary>
		private void ShowDefaultError()
		{
			ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(), Str.OfferAcceptanceInfo.Value());
			ErrorVisibility = true;
		}

		/// <summary>
		/// Builds the placeholder offer; the orange flag decides whether it gets the orange or the
		/// partner icon.
		/// </summary>
		private void AddCustomTile(List<OfferTile> lGroup, int lTileId, bool lIsOrange, List<AppObjectOfferProduct> lSavedOffers)
		{
			AppObjectOfferProduct newItem = new AppObjectOfferProduct();
			newItem.mOfferBannerType = "URL";
			newItem.mOfferBanner = "brak_ofert_banner.png";
			newItem.mIsSrodaZOrange = false;
			newItem.mIsVoucher = false;
			newItem.mIsOrange = lIsOrange;
			newItem.OfferId = lTileId;
			newItem.OfferName = string.Empty;
			AddOfferTile(lGroup, newItem, lSavedOffers);
		}

		/// <summary>
		/// Adds the Środa z Orange tile only when the configuration flag is set; its OfferId is -1.
		/// </summary>
		private void AddSrodyZOrange(List<OfferTile> lGroupPartner, List<AppObjectOfferProduct> lSavedOffers)
		{
			if((bool)MOSetting.SzoFromConfiguration)
			{
				AppObjectOfferProduct newItem = new AppObjectOfferProduct();
				newItem.mOfferBannerType = "URL";
				newItem.mOfferBanner = "SrodyZOrangeBanner.png";
				newItem.OfferInfo = Str.SZOODescription.Value();
				newItem.OfferName = Str.SZOOTitle.Value();
				newItem.mIsSrodaZOrange = true;
				newItem.mIsVoucher = true;
				newItem.mIsOrange = false;
				newItem.OfferId = -1;
				newItem.OfferDetails1 = Str.SZOODetails.Value();

				AddOfferTile(lGroupPartner, newItem, lSavedOffers);
			}
		}

		/// <summary>
		/// When a permission manager exists and camera access is neither held nor granted on
		/// request, it shows a message and stops. A scanned code goes through the key setter, so a
		/// code longer than 16 characters leaves the field unchanged.
		/// </summary>
		private async void ScanOfferBarCode()
		{
			IPermissionManager permissions = DependencyService.Get<IPermissionManager>();
			if (permissions != null 
				&& !await permissions.HasPermission(Permission.Camera)
				&& !await permissions.RequestPermissions(new[] { Permission.Camera }))
			{
				ShowSnackBar(Str.ODECameraPermissionMissing.Value());
				return;
			}

			var scannedCode = await DependencyService.Get<IPlatformUtils>().ScanBarcode();

			if (!String.IsNullOrEmpty(scannedCode))
			{
				ODEReverseTileKeyText = scannedCode;
			}
		}

		/// <summary>
		/// Spherical law of cosines: the central angle in degrees times 60 nautical miles per
		/// degree, 1.1515 statute miles per nautical mile and 1609.344 m per mile gives meters.
		/// Example: two equator points 1 degree apart give about 111,190 m.
		/// </summary>
		public double DistanceTo(double lLat1, double lLon1, double lLat2, double lLon2)
		{
			var rlat1 = Math.PI * lLat1 / 180;
			var rlat2 = Math.PI * lLat2 / 180;
			var theta = lLon1 - lLon2;
			var rtheta = Math.PI * theta / 180;
			var dist = Math.Acos(Math.Sin(rlat1) * Math.Sin(rlat2) + Math.Cos(rlat1) * Math.Cos(rlat2) * Math.Cos(rtheta));
			dist = dist * 180 / Math.PI;
			dist = dist * 60 * 1.1515 * 1609.344;

			return dist;
		}

		/// <summary>
		/// True when the current position lies within item.r of any listed point; r is compared
		/// directly with the meter distance, and each point passes x as latitude and y as
		/// longitude.
		/// </summary>
		private bool CanShowOffer(AppObjectRootOfferGeolocation geolocation)
		{
			if (geolocation == null || geolocation.geolocation == null || geolocation.geolocation.Count == 0 || _geocoordinate == null)
            {
				return false;
			}
			foreach (AppObjectOfferGeolocation item in geolocation.geolocation)
			{

				if (DistanceTo(_geocoordinate.Latitude, _geocoordinate.Longitude, item.x, item.y) < item.r)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Requests a position within 30 s at a desired accuracy of 50. On failure it checks the
		/// location permission: without it, an empty nearest list is shown with a link to the app
		/// settings; with it, the device location is assumed off and the phone settings are
		/// offered. On success it builds the nearby list.
		/// </summary>
		private async Task CheckGpsTurnOnInSystem()
		{
			bool isAccessToGps = true;
			try
			{
				var locator = CrossGeolocator.Current;
				locator.DesiredAccuracy = 50;
				var coordinate = await locator.GetPositionAsync(TimeSpan.FromSeconds(30), null, false);
				_geocoordinate = new Geocoordinate() { Latitude = coordinate.Latitude, Longitude = coordinate.Longitude };

			}
			catch
			{
				var response = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
				isAccessToGps = response == PermissionStatus.Granted;
				_analyticsService.TrackAction("Click", "Oferta", isAccessToGps ? "oferta w pobliżu lokalizacja tak":"oferta w pobliżu lokalizacja anuluj");
				_geocoordinate = null;
			}

			if (_geocoordinate == null)
			{
				if(!isAccessToGps)
				{
					ShowNoNearstOffer();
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

		/// <summary>
		/// CheckGps and CheckGpsTurnOnInApp only forward to CheckGpsTurnOnInSystem.
		/// </summary>
		private async Task CheckGpsTurnOnInApp()
		{
			await CheckGpsTurnOnInSystem();
		}

		private void ShowNoNearstOffer()
		{
			LastOfferCollection = new ObservableCollection<OfferTile>();
			ShowNoData(true);
		}

		private async Task CheckGps()
		{
			await CheckGpsTurnOnInApp();
		}
		/// <summary>
		/// Merges orange then partner offers and sorts them by descending priority; the stable sort
		/// keeps orange first on ties. It then keeps the offers within range of the current
		/// position and shows the empty message when none match. It requires the cached offer list
		/// with both parts present.
		/// </summary>
		public async Task ShowNearstOffers()
		{
			LastOfferCollection.Clear();
			var lMainOfferItems = (ApiOdeRootObject) (object) _apiInterface.LoadData<ApiOdeRootObject>();
			List<OfferTile> lNearestOffer = new List<OfferTile>();
			List<AppObjectOfferProduct> savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();


			if (lMainOfferItems != null && lMainOfferItems.partnerOfferList != null && lMainOfferItems.OrangeList != null)
			{
				var mergedCollection = lMainOfferItems.OrangeList.ToList();

				var secondDataSet = lMainOfferItems.PartnerList.ToList();
				mergedCollection.AddRange(secondDataSet);

				List<AppObjectOfferProduct> lMergedSortedOfferList = mergedCollection.OrderByDescending(x => x.mPriority).ToList();
				
				foreach (var offer in lMergedSortedOfferList ) 
				{
					if(CanShowOffer(offer.Geolocation))
                    {
						AddOfferTile(lNearestOffer, offer, savedOffers);
					}
				}
			}

			ShowNoData(lNearestOffer.Count == 0);

			foreach (OfferTile item in lNearestOffer)
			{
				item.TapCommand = new Command<object>((object obj) =>
				{
					if (item != null)
					{
						OfferElement_OnTapped(item);
					}
				});
			}

			LastOfferCollection = new ObservableCollection<OfferTile>(lNearestOffer);

			UpdateHeightOfListView(lNearestOffer);
		}

        /// <summary>
        /// Banner tile with a fixed title, the honorific text and the super_oferta icon;
        /// IsOfferForYou sends taps to the offer-for-you page.
        /// </summary>
        private void AddOfferTile(List<OfferTile> lGroupOrange, GetOfferForYouAPI.OfferForYou lOfferItem)
        {
			OfferTile group = new OfferTile();
			group.OfferId = lOfferItem.mOfferId;
			group.Title = Str.OfferDynamicBannerTitle.Value();
			group.Desc = GetAddresses.GetHonorificText(_apiInterface, true);
			group.ImageSource = lOfferItem.mOfferPicture;
			group.ImageId = lOfferItem.OfferImageIdForCaching;
			group.SourceObject = lOfferItem;
			group.IsOfferForYou = true;
			group.SetValidImage("super_oferta");
			OfferStatusImageSource = "super_oferta";
			lGroupOrange.Add(group);
		}

        /// <summary>
        /// Builds a product tile and decides its saved state. Środa z Orange tiles count as saved
        /// only for a logged ECARE user when some saved record's decrypted SZOIdentifier equals the
        /// current product's second API id; other tiles count as saved when a saved record has the
        /// same OfferId. Orange offers get favourite icons and others the partner icons.
        /// </summary>
        private void AddOfferTile(List<OfferTile> group, AppObjectOfferProduct offer, List<AppObjectOfferProduct> lSavedOffers)
		{
			OfferTile newTile = new OfferTile();
			newTile.OfferId = offer.OfferId;
			newTile.Title = offer.OfferName;
			newTile.Desc = offer.OfferInfo;
			newTile.ImageSource = offer.mOfferBanner;
			newTile.ImageId = offer.OfferImageIdForCaching;
			newTile.OfferDateDesc = OffersMainViewModel.GetOfferDateDescription(offer.mStartDate, offer.mEndDate);

			newTile.SourceObject = offer;

			if(offer.Type == OfferType.RetentionOffer)
			{
				newTile.RetentionOfferText = GetAddresses.GetHonorificText(_apiInterface, false);
			}

			if (offer.mIsSrodaZOrange)
			{
				string szoIdentifier = LastUsedProduct.mSecondApiId;
				if (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount && _userManager.ActiveUser.mLoginType == LoginType.ECARE &&
					lSavedOffers.FirstOrDefault((x) => { return x.SZOIdentifier.DecryptString() == szoIdentifier; }) != null)
				{
					newTile.IsSaved = true;
				}

				if (offer.mIsOrange)
				{
					if (newTile.IsSaved)
					{
						newTile.SetValidImage("favorite_on");
						OfferStatusImageSource = "favorite_on";
					}
					else
					{
						newTile.SetValidImage("favorite_off");
						OfferStatusImageSource = "favorite_off";
					}
				}
				else 
				{
					if(newTile.IsSaved)
                    {
                        newTile.SetValidImage("partnerskie_blue_saved");
                        OfferStatusImageSource = "partnerskie_blue_saved";
                    }
					else
                    {
                        newTile.SetValidImage("partnerskie_blue");
                        OfferStatusImageSource = "partnerskie_blue";
                    }
				}
			}
			else
			{
				// lSavedOffers is searched directly, so callers pass the table read, not null.
				if(lSavedOffers.FirstOrDefault((x) => { return x.OfferId == offer.OfferId; }) != null)
                {
					newTile.IsSaved = true;
				}

				if(offer.mIsOrange)
				{
					   if(newTile.IsSaved)
						{
							newTile.SetValidImage("favorite_on");
							OfferStatusImageSource = "favorite_on";
						}
						else
						{
							newTile.SetValidImage("favorite_off");
							OfferStatusImageSource = "favorite_off";
						}
				}
				else
				{
					if(newTile.IsSaved)
                    {
                        newTile.SetValidImage("partnerskie_blue_saved");
                        OfferStatusImageSource = "partnerskie_blue_saved";
                    }
					else
                    {
                        newTile.SetValidImage("partnerskie_blue");
                        OfferStatusImageSource = "partnerskie_blue";
                    }
				}
			}

			group.Add(newTile);
		}
	}
}
