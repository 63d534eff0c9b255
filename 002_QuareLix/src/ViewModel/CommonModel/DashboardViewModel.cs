/*
 * Builds the dashboard's bound state: tiles, alerts, the offer banner and error flags. OnAppearing
 * or a command starts a load that may renew the API session, sends the data requests and lets
 * OnResponseReceived turn each response into tiles. _apiResponses and the _apiDataProcessedTmp
 * flags decide when a tile that needs two responses can be built, and keep it from being built
 * twice. ReloadData then adds locally stored tiles, alerts and pending errors. Tile order and
 * visibility come from DashboardItem rows kept per user and product, which AddTile reads and
 * SaveTiles rewrites when editing ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Helpers;
using QuareLix.Messages;
using QuareLix.Model.Tiles;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages.Payments;
using QuareLix.View.Mob;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Sys;
using QuareLix.ViewModel.System.OffersViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using GetProductData = QuareLix.DataModel.Api.ApiAppObjects.Fix.GetProductData;

namespace QuareLix.ViewModel.CommonModel
{
	public class DashboardViewModel : BaseMainViewModel
	{
		/// <summary>
		/// Rows of [label, value] built from the fix product description by LoadProductData, which
		/// clears and refills the list on each usable response; passed whole to the fixed product
		/// tile.
		/// </summary>
		private List<string[]> _infoSummary = new List<string[]>();
		private ObservableCollection<SquareEntry> _tiles = new ObservableCollection<SquareEntry>();
		private ObservableCollection<AlertEntry> _alerts = new ObservableCollection<AlertEntry>();
		/// <summary>
		/// Minutes after which the active user's API timestamp counts as stale. Example: a stamp 10
		/// minutes old gives 10 &gt; 9, so RefreshData renews the session before loading; a stamp
		/// exactly 9 minutes old is not greater, so cached data is used.
		/// </summary>
		private const int MINIMUM_TIME_FOR_NEW_API_SESSION = 9;

		private IDashboardDataService _dashboardService;
		private ITileProcessor _tileProcessor;

		/// <summary>
		/// Saved layout rows for the active user and product. AddTile takes position and visibility
		/// from the row whose mItemTitle equals a tile's ItemID. When the list is null or has no
		/// matching row, a tile keeps the position it was added with and stays visible.
		/// </summary>
		private List<DashboardItem> _storedList;
		public Command AlertClickedCommand { get; private set; }
		public Command AlertRemovedCommand { get; private set; }
		public Command GoToEditModeCommand { get; private set; }
		public Command ResetTilesCommand { get; private set; }
		public Command GoToOffersCommand { get; private set; }
		public Command GoToOrangeOfferCommand { get; private set; }

		private bool _isPrepaid;
		/// <summary>
		/// Per-refresh processing flags keyed by response type, recreated at the start of each
		/// RefreshData. The presence of a key means that step has started or finished, which blocks
		/// a repeat. For M_GET_LOCKS_STATUS the value also tells whether the lock check has
		/// completed (false while it runs, true after).
		/// </summary>
		private Dictionary<ApiDataTypes, bool> _apiDataProcessedTmp;
		/// <summary>
		/// Latest response of each type. It is not reset by RefreshData, only by
		/// OnAccountCodePageCancelled, so a key here can come from an earlier refresh; per-refresh
		/// decisions therefore also check _apiDataProcessedTmp.
		/// </summary>
		private Dictionary<ApiDataTypes, ApiBaseObject> _apiResponses = new Dictionary<ApiDataTypes, ApiBaseObject>();
		/// <summary>
		/// Errors to report once loading ends. AddPendingError keeps at most one per API type, and
		/// ClearErrors empties the list.
		/// </summary>
		private List<ApiBaseObject> _pendingErrors = new List<ApiBaseObject>();
		private bool _isDashboardVisible = true;
		private bool _isLocked;
		private bool _isDebtPaymentDeclaration;
		private bool _isDebtPaymentAuthorization;
		/// <summary>
		/// Insertion positions for AddTile. LoadContractData resets both to 0, and each tile placed
		/// with one of them increments it, so tiles placed later sort after earlier ones.
		/// </summary>
		private int _topPosition;
		private int _lastPosition;
		/// <summary>
		/// Label/value pairs taken from dashboard packages by LoadDashData. LoadContractData builds
		/// the balance tile only when all three are set.
		/// </summary>
		private string[] _subsSubscription;
		private string[] _subsAboveSubscription;
		private string[] _subsSummary;
		private bool _isEditing;
		private bool _isOffersVisible;
		private bool _isOrangeOfferVisible;
		private bool _isOfferBannerVisible;
		private OfferTile _offerTile;
		private bool _isLoadingData;
		private bool _isDataError;
		private bool _isStandardError;
		private string _errorTitle;
		private string _errorContent;
		private int _totalRequestsCount;
		private int _totalResponsesReceived;
		/// <summary>
		/// Load started while the tutorial opens; RefreshMainData awaits it first. It starts as a
		/// completed task, so that await costs nothing when no tutorial was shown.
		/// </summary>
		private Task _backgroundLoad = Task.CompletedTask;
		private FixProduct _fixProduct;
		private FixProduct _tvGoProduct;
		private FixFullProduct _fixFullProduct;
		/// <summary>
		/// Set by LoadBalanceData from the balance response. _subsPaymentAmount feeds
		/// LoadInvoiceDataForFix, which is why OnResponseReceived runs that method only after the
		/// balance has been processed.
		/// </summary>
		private string[] _subsDuration;
		private int _subsDays;
		private string _subsPaymentAmount;

		public ObservableCollection<SquareEntry> Tiles
		{
			get { return _tiles; }
			private set { SetProperty(ref _tiles, value); }
		}
		public ObservableCollection<AlertEntry> Alerts
		{
			get { return _alerts; }
			set { SetProperty(ref _alerts, value); }
		}

		public bool IsPrepaid
		{
			get { return _isPrepaid; }
			private set { SetProperty(ref _isPrepaid, value); }
		}
		public bool IsPendingError { get; private set; }

		public bool IsLocked
		{
			get { return _isLocked; }
			private set { SetProperty(ref _isLocked, value); }
		}
		public bool IsDebtPaymentDeclaration
		{
			get { return _isDebtPaymentDeclaration; }
			private set { SetProperty(ref _isDebtPaymentDeclaration, value); }
		}
		public bool IsDebtPaymentAuthorization
		{
			get { return _isDebtPaymentAuthorization; }
			private set { SetProperty(ref _isDebtPaymentAuthorization, value); }
		}

		public bool IsEditing
		{
			get { return _isEditing; }
			// Entering edit mode hides the floating button; leaving it shows the button and
			// persists the layout through SaveTiles. An unchanged value returns early, so
			// SaveTiles is not run twice for one exit.
			set
			{
				if (_isEditing == value)
					return;

				_isEditing = value;
				OnPropertyChanged(nameof(IsEditing));

				if (_isEditing)
				{
					HideFab();
				}
				else
				{
					ShowFab();
					SaveTiles();
				}
			}
		}
		public bool IsOffersVisible
		{
			get { return _isOffersVisible; }
			private set { SetProperty(ref _isOffersVisible, value); }
		}
		public bool IsOrangeOfferVisible
		{
			get { return _isOrangeOfferVisible; }
			private set { SetProperty(ref _isOrangeOfferVisible, value); }
		}
		public bool IsOfferBannerVisible
		{
			get { return _isOfferBannerVisible; }
			private set { SetProperty(ref _isOfferBannerVisible, value); }
		}
		public OfferTile OfferTile
		{
			get { return _offerTile; }
			private set { SetProperty(ref _offerTile, value); }
		}

		public bool IsLoadingData
		{
			get { return _isLoadingData; }
			private set
			{
				// SetProperty returns false when the value is unchanged; the dependent properties
				// CanEdit and IsDashboardEmpty are only notified on a real change.
				if (!SetProperty(ref _isLoadingData, value)) return;
				OnPropertyChanged(nameof(CanEdit));
				OnPropertyChanged(nameof(IsDashboardEmpty));
			}
		}

		public bool CanEdit => !IsLoadingData;

		public bool IsDataError
		{
			get { return _isDataError; }
			private set
			{
				// IsErrorsVisible is computed from both error flags, so each setter has to raise
				// its change notification.
				if (!SetProperty(ref _isDataError, value)) return;
				OnPropertyChanged(nameof(IsErrorsVisible));
			}
		}
		public bool IsStandardError
		{
			get { return _isStandardError; }
			private set
			{
				if (!SetProperty(ref _isStandardError, value)) return;
				OnPropertyChanged(nameof(IsErrorsVisible));
			}
		}
		public bool IsErrorsVisible => IsDataError || IsStandardError;
		public string ErrorTitle
		{
			get { return _errorTitle; }
			private set { SetProperty(ref _errorTitle, value); }
		}
		public string ErrorContent
		{
			get { return _errorContent; }
			private set { SetProperty(ref _errorContent, value); }
		}

		public bool IsDashboardVisible
		{
			get { return _isDashboardVisible; }
			private set
			{
				// IsDashboardEmpty depends on this flag and on IsLoadingData; both setters notify
				// it.
				if (!SetProperty(ref _isDashboardVisible, value)) return;
				OnPropertyChanged(nameof(IsDashboardEmpty));
			}
		}
		/// <summary>
		/// True only when loading has finished and UpdateDashboardVisibility found no tile that is
		/// visible outside the editor.
		/// </summary>
		public bool IsDashboardEmpty => !IsDashboardVisible && !IsLoadingData;
		
		/// <summary>
		/// Resolves the data service and tile processor, sets prepaid and banner flags from the
		/// active user, then seeds apiRequestsList with one request: contract data for mobile
		/// users, customer auth data for all other user types.
		/// </summary>
		public DashboardViewModel()
		{
			_dashboardService = Ioc.Resolve<IDashboardDataService>();
			_tileProcessor = Ioc.Resolve<ITileProcessor>();

			IsPrepaid = _userManager.GetMobileContractType() == MobileContractType.Prepaid;
			IsOfferBannerVisible = _userManager.ActiveUser.mUserType != UserType.FIX;

			ShowTariff = true;
			// Initial data
			if (_userManager.ActiveUser.mUserType == UserType.MOBILE)
			{
				apiRequestsList = new List<ApiBaseObject>{ _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) };
			}
			else
			{
				apiRequestsList = new List<ApiBaseObject>{ _apiInterface.LoadData(ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA) };
			}
			
			InitializeCommands();
		}

		/// <summary>
		/// Entry point on each appearance. It either keeps the current tiles (return from the
		/// account code flow), shows the first-run tutorial while data loads in the background, or
		/// redirects or refreshes.
		/// </summary>
		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);

			// The flag is set by ShowPendingErrors for a bad account code; the tiles from the last
			// load are still in place, so the reload is skipped once and the flag cleared.
			if (IsFromAccountCodeTile)
			{
				IsFromAccountCodeTile = false;

				// Tiles are already initialized, just display
				return;
			}

			HideError();

			ProgressVisibility = false;
			IsLoadingData = true;

			ClearErrors();

			// Only layout rows of the active user and product are kept; AddTile uses them to
			// restore order and visibility.
			var storedList = await _dataBase.ReadTable<DashboardItem>();
			_storedList = storedList
				.Where(item => item.mUserId == _userManager.ActiveUser.mId
						&& item.mProductId == _userManager.ActiveUser.mProductSecondApiId)
				.ToList();

			// First dashboard user
			if (MOSetting.FirstRunDashboard || MOSetting.FirstRunDashboardEdit)
			{
				// The DASHBOARD tutorial is shown if its flag is still set, otherwise the
				// DASHBOARD_EDIT one. Both flags are cleared before navigating, so the tutorial
				// appears only once.
				TutorialType tutType = TutorialType.DASHBOARD;
				if (!MOSetting.FirstRunDashboard)
				{
					tutType = TutorialType.DASHBOARD_EDIT;
				}
				MOSetting.FirstRunDashboard.Save(false);
				MOSetting.FirstRunDashboardEdit.Save(false);
				// Not awaited, so the data loads while the tutorial page is opening; the next
				// refresh waits for it, as only that refresh stores the alerts it fetched.
				_backgroundLoad = RefreshMainDataInBackground();
				await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(tutType));
			}
			else
			{
				// When CheckIfGoToCorrectPage returns true, the method stops and no data is
				// loaded.
				if (await CheckIfGoToCorrectPage())
				{
					return;
				}
				CheckShowAutoLogInfo();
				await RefreshData();
			}
		}

		/// <summary>
		/// Clears the tiles, renews the API session when the timestamp is stale, then runs
		/// RefreshMainData. Any exception is logged, not rethrown.
		/// </summary>
		public override async Task RefreshData(string authInfo = null)
		{
			apiRequestsList.RemoveAll(item => item == null);
			IsLoadingData = true;

			// Clear dashboard before adding data
			Tiles.Clear();

			try
			{
				_apiDataProcessedTmp = new Dictionary<ApiDataTypes, bool>();
				DateTime apiValidUntil = _userManager.ActiveUser.mApiTimeStamp;
				// Example: a timestamp 12 minutes old exceeds the 9-minute limit, so the contract
				// cache is invalidated and the initial requests are resent before the main data is
				// loaded.
				if (DateTime.Now.Subtract(apiValidUntil) > TimeSpan.FromMinutes(MINIMUM_TIME_FOR_NEW_API_SESSION))
				{
					await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_CONTRACT_DATA);

					List<ApiBaseObject> errorsList = null;
					// Only errors with code AUTH_CODE_REQUIRED or AUTH_BAD_CODE from the previous
					// load are passed on, together with authInfo; when no error is pending, null
					// is passed.
					if (IsPendingError)
					{
						errorsList = _pendingErrors.Where(x => x.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED
													   || x.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE).ToList();
					}

					List<ApiBaseObject> apiCallList = _dashboardService.GetInitialRequests(errorsList, authInfo);
					await _apiInterface.GetData(apiCallList);
				}
				await RefreshMainData(authInfo);
			}
			catch (Exception ex)
			{
				Log.d(this, ex.Message, nameof(RefreshData));
			}

			// Runs after the catch as well, so a failed refresh still ends the loading state and
			// re-enables editing.
			IsLoadingData = false;
		}

		/// <summary>
		/// Adds the tiles that come from local storage (recharge templates, policies), loads alerts
		/// and, for FIX users, two extra tiles. Pending errors are shown after all of these are in
		/// place.
		/// </summary>
		public override async Task ReloadData()
		{
			IsLoadingData = true;

			await LoadRechargeTemplates();
			await LoadPolicies();
			await LoadAlerts();

			if (_userManager.ActiveUser.mUserType == UserType.FIX)
			{
				// Each of the two FIX tiles is added with the default position, so unless a saved
				// layout row says otherwise they go to the end.
				SquareEntry tileCyberFixed = _tileProcessor.ProcessFixedCyberShieldDashboardItems();
				AddTile(tileCyberFixed);

				tileCyberFixed = _tileProcessor.ProcessFixedFunBoxDashboardItems(GoToFunboxUrl);
				AddTile(tileCyberFixed);
			}

			// Runs after all tiles are built, so the error state reflects every error gathered
			// during the load.
			ShowPendingErrors();
			await CheckAlertsAsync();
			await ShowSurvey();

			IsLoadingData = false;
		}

		/// <summary>
		/// Called when the account code page is cancelled. It rebuilds the state from scratch and
		/// refreshes again.
		/// </summary>
		public override async Task OnAccountCodePageCancelled()
		{
			NavigationService.IsForwardNavigationBlocked = false;

			HideError();

			// A fresh dictionary makes OnResponseReceived see only responses from the coming
			// refresh, so tiles that need two responses are not built from old data.
			_apiResponses = new Dictionary<ApiDataTypes, ApiBaseObject>();
			ClearErrors();
			_storedList = new List<DashboardItem>();
			// The layout rows are reread because the table may have changed while the account code
			// page was open.
			var storedList = await _dataBase.ReadTable<DashboardItem>();
			_storedList.AddRange(storedList
				.Where(item => item.mUserId == _userManager.ActiveUser.mId
						&& item.mProductId == _userManager.ActiveUser.mProductSecondApiId)
				.ToList());

			await RefreshData();
		}


		/// <summary>
		/// The dashboard counts as visible when at least one tile is not hidden in the editor; an
		/// empty Tiles list gives false.
		/// </summary>
		public void UpdateDashboardVisibility()
		{
			IsDashboardVisible = Tiles.Any(t => !t.IsInEditor);
		}

		/// <summary>
		/// Awaits any background load, sends the data requests with a callback per response, then
		/// runs ReloadData.
		/// </summary>
		private async Task RefreshMainData(string authInfo = null)
		{
			await _backgroundLoad;
			List<ApiBaseObject> apiCallList = _dashboardService.GetDataRequests(_pendingErrors, authInfo);
			// Counters read by OnResponseReceived. Example: 5 requests set the count to 5, and the
			// fifth callback triggers OnLastResposeReceived.
			_totalRequestsCount = apiCallList.Count;
			_totalResponsesReceived = 0;
			// Runs after GetDataRequests has read _pendingErrors, so the errors still take part in
			// building the requests before the list is cleared.
			ClearErrors();

			await _apiInterface.GetDataImmediately(apiCallList, OnResponseReceived);

			await ReloadData();
		}

		/// <summary>
		/// Background load used during the tutorial. With a stale session it renews customer auth
		/// data; otherwise it sends the data requests with a null callback, so responses are loaded
		/// but no tiles are built.
		/// </summary>
		private async Task RefreshMainDataInBackground()
		{
			DateTime apiValidUntil = _userManager.ActiveUser.mApiTimeStamp;
			if (DateTime.Now.Subtract(apiValidUntil) > TimeSpan.FromMinutes(MINIMUM_TIME_FOR_NEW_API_SESSION))
			{
				await _apiInterface.InvalidateCache(ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA);
				await _apiInterface.GetData(new GetCustomerAuthData());
			}
			else
			{
				List<ApiBaseObject> apiCallList = _dashboardService.GetDataRequests(null);
				await _apiInterface.GetDataImmediately(apiCallList, null);
			}
		}

		private void InitializeCommands()
		{
			// Edit mode is refused while loading or when already editing. A temporary user gets an
			// alert instead.
			GoToEditModeCommand = new Command(async () =>
			{
				if (IsLoadingData || _isEditing)
					return;

				if (_userManager.ActiveUser.mTemporrary)
				{
					await DisplayAlert(Str.PAGE_DASHBOARD_EDIT_NOT_AVAILABLE.Value());
					return;
				}
				
				IsEditing = true;
			});

			// Ignored during editing. It resets the saved layout, empties _storedList so AddTile
			// falls back to default positions, and reloads all data.
			ResetTilesCommand = new Command(async () =>
			{
				if (IsEditing)
					return;

				IsLoadingData = true;

				await Common.ResetDashboardLayout(_userManager, _dataBase);
				_storedList = new List<DashboardItem>();
				Tiles.Clear();
				
				await RefreshData();
			});

			// Taps are ignored in edit mode and for entries without a source alert; otherwise the
			// details are shown for the alert and the last used product's second API id.
			AlertClickedCommand = new Command<AlertEntry>(async (alert) =>
			{
			    if (IsEditing)
			        return;

			    if (alert.SourceAlert == null)
			        return;

			    await NotificationsPageViewModel.ShowAlertDetails(this, alert.SourceAlert, LastUsedProduct.mSecondApiId);
			});

			// Marks the alert as read for the last used product, then refreshes the notification
			// icon. Unlike a click, this also works in edit mode.
			AlertRemovedCommand = new Command<AlertEntry>(async (alert) =>
			{
				if (alert.SourceAlert == null)
					return;

				await NotificationsPageViewModel.SetAsReadAndChangeBadgeIcon(alert.SourceAlert, LastUsedProduct.mSecondApiId, true);
				await UpdateNotifyIcon();
			});

			// Offers are only reachable for non-FIX users; for FIX users the command does nothing.
			GoToOffersCommand = new Command(async () =>
			{
				if (IsEditing)
					return;

				if (_userManager.ActiveUser.mUserType != UserType.FIX)
				{
					await NavigationService.NavigateAsync<OffersMainPage>();
				}
			});

			// Opens the page that matches the banner offer's type. The checks run in order, so a
			// type in an earlier list wins over later checks such as IsGroupedOffer.
			GoToOrangeOfferCommand = new Command(async () =>
			{
			    if (IsEditing)
			        return;

			    // The banner keeps the source offer in SourceObject; without one, nothing happens.
			    var offerProduct = OfferTile?.SourceObject as AppObjectOfferProduct;

					if (offerProduct == null)
							return;

			    // One-click types open the tabbed page with the tile's parsed detail sections,
			    // which LoadOffers fills for these types.
			    if (offerProduct.Type.IsOneOf(
			        OfferType.OneClickOfferRetention,
			        OfferType.OneClickOfferAcquisition,
			        OfferType.OneClickOfferAcquisitionTo2U,
			        OfferType.OneClickOfferAcquisitionTo4U,
			        OfferType.OneClickRetention2U,
			        OfferType.OneClickRetention2UNewSpeed,
			        OfferType.OneClickRetentionVoiceTo2U,
			        OfferType.OneClickRetentionVoiceTo4U))
			    {
							_analyticsService.TrackAction("Click",null, $"szczeg OoC {OfferTile.Type.ToAnalyticCategory()} {OfferTile.OfferId}", null);
							await NavigationService.NavigateAsync<OneClickOfferWithTabsPage>(new OneClickOfferBundle
					    {
						    Offer = OfferTile,
						    TariffDetails = OfferTile.OneClickDetails1,
						    DeviceDetails = OfferTile.OneClickDetails3,
						    InternetDetails = OfferTile.OneClickDetails5,
						    RouterDetails = OfferTile.OneClickDetails6,
						    SummaryDetails = OfferTile.OneClickDetails2
					    });
				    }
			    else if (offerProduct.Type.IsOneOf(OfferType.OneClickOfferTariff, OfferType.OneClickOfferTariffAcquisition))
			    {
						_analyticsService.TrackAction("Click",null, $"szczeg OoC {OfferTile.Type.ToAnalyticCategory()} {OfferTile.OfferId}", null);
						await NavigationService.NavigateAsync<OneClickOfferTariffPage>(new OfferDetailsBundle(OfferTile));
			    }
			    else if (offerProduct.Type == OfferType.Preretention)
			    {
						_analyticsService.TrackAction("Click",null, $"szczeg OoC {OfferTile.Type.ToAnalyticCategory()} {OfferTile.OfferId}", null);
						await NavigationService.NavigateAsync<OneClickPreretentionOfferPage>(new OneClickOfferBundle
						{
								Offer = OfferTile,
								TariffDetails = OfferTile.OneClickDetails1,
								DeviceDetails = OfferTile.OneClickDetails3,
								InternetDetails = OfferTile.OneClickDetails5,
								RouterDetails = OfferTile.OneClickDetails6,
								SummaryDetails = OfferTile.OneClickDetails2
						});
			    }
			    else if (offerProduct.IsGroupedOffer)
			    {
				    // Reached only for offers whose type matched none of the one-click, tariff or
				    // preretention checks above.
				    await NavigationService.NavigateAsync<OfferGroupedPage>(new OfferProductBundle(offerProduct));
			    }
			    else if (offerProduct.Type == OfferType.ExtraOffer)
			    {
				    _analyticsService.TrackAction("Click", "Strona głowna", $"oferta szczegóły {offerProduct.OfferId}");
				    await NavigationService.NavigateAsync<OfferExtraPage>(new OfferProductBundle(offerProduct));
			    }
			    else
			    {
				    _analyticsService.TrackAction("Click", "Strona głowna", $"oferta szczegóły {offerProduct.OfferId}");
				    await NavigationService.NavigateAsync<OfferDetailsPage>(new OfferProductBundle(offerProduct));
			    }
			});
		}

		/// <summary>
		/// Loads the dash data. 
		/// </summary>
		private void LoadDashData()
		{
			// Reads the cached dashboard response, stores the subscription label/value pairs and
			// adds package tiles, postpaid or prepaid. Exceptions are logged, not rethrown.
			List<packageGroup> dashDataList = null;
			List<accountDate> accountDates = null;
			try
			{
				GetDashboardData dashDataApi = _apiInterface.LoadData(ApiDataTypes.M_GET_DASHBOARD_DATA) as GetDashboardData;
				if (dashDataApi != null)
				{
					// A response is usable when it succeeded or is cached data. A cached response
					// can still carry -1; it is queued as a pending error and no tiles are built.
					if (dashDataApi.ApiDataError.ErrorCode == 0 || dashDataApi.ApiDataError.CachedData)
					{
						if (dashDataApi?.ApiDataError?.ErrorCode == -1)
						{
							AddPendingError(dashDataApi);
							return;
						}

						List<package> packagesList = null;
						if (dashDataApi.OutRawObject.package != null)
						{
							packagesList = dashDataApi.OutRawObject.package.ToList();
						}

						if (dashDataApi.OutRawObject.packageGroup != null)
						{
							// Package groups are ordered by boxOrder, which is the order in which
							// their tiles are added.
							dashDataList = dashDataApi.OutRawObject.packageGroup.OrderBy(x => x.boxOrder).ToList();
						}

						if (dashDataApi.OutRawObject.accountDates != null)
						{
							accountDates = dashDataApi.OutRawObject.accountDates.ToList();
						}

						foreach (var item in packagesList ?? new List<package>())
						{
							if (item.values != null)
							{
								// The name is lowercased before matching, so case does not matter.
								// Each pair stores the name with its first letter capitalised and
								// the first value; names not listed are ignored.
								switch (item.packageName.ToLower())
								{
									case "kwota abonamentu":
									case "abonament":
										_subsSubscription = new[] { item.packageName.FirstLetterToUpper(), item.values[0].value };
										break;
									case "ponad abonament":
										_subsAboveSubscription = new[] { item.packageName.FirstLetterToUpper(), item.values[0].value };
										break;
									case "suma":
									case "łącznie":
										_subsSummary = new[] { item.packageName.FirstLetterToUpper(), item.values[0].value };
										break;
								}
							}
						}
					}
					else
					{
		    		// Also reached for a non-cached response with a nonzero error code;
		    		// ProcessErrorItem decides which error tile or state follows.
		    		ProcessErrorItem(dashDataApi, Str.TILE_PACKAGES_ERROR_TITLE.Value());
					}
				}
				else
				{
		    	ProcessErrorItem(dashDataApi, Str.TILE_PACKAGES_ERROR_TITLE.Value());
				}

				// Runs even after an error; with a null list both processing methods return at
				// once.
				if (!IsPrepaid)
				{
					ProcessPostpaidDashboardItems(dashDataList);
				}
				else
				{
					ProcessPrepaidDashboardItems(dashDataList, true);

					if (accountDates != null)
					{
						SquareEntry tile = _tileProcessor.ProcessPrepaidDatesItem(accountDates);
						// The prepaid dates tile is placed at _lastPosition, which is then
						// incremented for the next tile.
						AddTile(tile, _lastPosition++);
					}
				}
			}
			catch (Exception ex)
			{
				Log.d(this, ex.Message, nameof(LoadDashData));
			}
		}

		/// <summary>
		/// Loads the locks status. 
		/// </summary>
		private async Task LoadLocksStatus()
		{
			try
			{
				// Checks locks only when contract data is usable. Exceptions are logged, and the
				// flags keep their old values in that case.
				GetContractData contractDataApi = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
				if (contractDataApi != null)
				{
					if (contractDataApi.ApiDataError.ErrorCode == 0 || contractDataApi.ApiDataError.CachedData)
					{
						GetLocksStatus locksApi = await _dashboardService.CheckLocks(contractDataApi);
						if (locksApi != null)
						{
							// A failed lock response leaves the declaration flag false, but
							// IsLocked is still taken from the response.
							if (locksApi?.ApiDataError?.ErrorCode == 0)
							{
								IsDebtPaymentDeclaration = locksApi.LockType == LockType.CanUnlock;
							}
							else
							{
								IsDebtPaymentDeclaration = false;
							}
							IsLocked = locksApi.IsActiveLock;
							return;
						}
						// Reached when CheckLocks returns null: all three lock flags are cleared.
						IsLocked = false;
						IsDebtPaymentAuthorization = false;
						IsDebtPaymentDeclaration = false;
					}
				}
			}
			catch (Exception ex)
			{
				Log.d(this, ex.Message, nameof(LoadLocksStatus));
			}
		}

		/// <summary>
		/// Loads the invoice data for postpaid mobile. 
		/// </summary>
		private void LoadInvoiceData()
		{
			// Builds the payment tile from cover pages for postpaid mobile users; prepaid users
			// return at once.
			if (IsPrepaid) return;

			try
			{
				GetCoverPages coverPagesApi = _apiInterface.LoadData(ApiDataTypes.M_GET_COVER_PAGES) as GetCoverPages;
				if (coverPagesApi != null)
				{
					if (coverPagesApi.ApiDataError.ErrorCode == 0 || coverPagesApi.ApiDataError.CachedData)
					{
						if (coverPagesApi?.ApiDataError?.ErrorCode == -1)
						{
							AddPendingError(coverPagesApi);
							return;
						}

						var isPaymentOverdue = false;
						var hasAnotherUnpaiedCoverpages = false;
						var daysBeforePaymentDate = 0;
						if (coverPagesApi.CoverPages != null)
						{
							// The first unpaid cover page in list order gives the due date.
							var nextCoverPageToPay = coverPagesApi.CoverPages.FirstOrDefault(x => !x.mIsPaid);
							if (nextCoverPageToPay != null)
							{
								isPaymentOverdue = !nextCoverPageToPay.mIsPaid;
								// Example: a due date 1.2 days ahead gives 2; one 1.5 days past
								// gives -1.
								daysBeforePaymentDate = (int)Math.Ceiling((nextCoverPageToPay.mPaymentDate - DateTime.Now).TotalDays);
							}

							// True when at least two cover pages are unpaid.
							hasAnotherUnpaiedCoverpages = coverPagesApi.CoverPages.Count(x => !x.mIsPaid) > 1;
						}

						// how much to pay
						var paymentValue = coverPagesApi.CoverPages == null ? decimal.Zero : coverPagesApi.CoverPages.Where(item => item.mOpenAmount > decimal.Zero && !item.mIsPaid).Sum(item => item.mOpenAmount);
						var paymentsValueString = paymentValue.ToString();
						// A cached response gets no tile; only a successful fresh one with cover
						// pages does.
						if (coverPagesApi?.ApiDataError?.ErrorCode == 0 && coverPagesApi?.CoverPages != null)
						{
							// The tile's pay action passes the same cover pages to PayAllOnline.
							// The tile is added with the default position.
							SquareEntry tile = _tileProcessor.ProcessSubscriptionPaymentItem(NavigationService, daysBeforePaymentDate, paymentsValueString, isPaymentOverdue, hasAnotherUnpaiedCoverpages, IsLocked, IsDebtPaymentDeclaration, false, coverPagesApi?.CoverPages, null, async () =>
							{
								await PayAllOnline(coverPagesApi?.CoverPages);
							});
							AddTile(tile);
						}
					}
					else
					{
						// Error
		    		ProcessErrorItem(coverPagesApi, Str.TILE_PAYMENTS_ERROR_TITLE.Value(), _topPosition++);
					}
				}
				else
				{
					// Error
        	ProcessErrorItem(coverPagesApi, Str.TILE_PAYMENTS_ERROR_TITLE.Value(), _topPosition++);
				}
			}
			catch (Exception ex)
			{
				Log.d(this, ex.Message, nameof(LoadInvoiceData));
			}
		}

		/// <summary>
		/// Loads the invoice data for postpaid mobile from magnum product. 
		/// </summary>
		private void LoadInvoiceDataForMagnum()
		{
			// Magnum variant: payment tile built from invoices of the related fix account and the
			// balance response.
			if (IsPrepaid) return;

			try
			{
				GetInvoices invoiceApi = _apiInterface.LoadData(ApiDataTypes.F_GET_INVOICES) as GetInvoices;
				if (invoiceApi != null)
				{
					if (invoiceApi.ApiDataError.ErrorCode == 0 || invoiceApi.ApiDataError.CachedData)
					{
						if (invoiceApi?.ApiDataError?.ErrorCode == -1)
						{
							AddPendingError(invoiceApi);
							return;
						}

						var isPaymentOverdue = false;
						var hasAnotherUnpaiedInvoices = false;
						var daysBeforePaymentDate = 0;
						var paymentValue = (string)null;

						// Invoices are filtered by the active user's related fix id.
						var invoicesList = invoiceApi.GetInvoicesList(_userManager.ActiveUser.mMagnumReleatedFix);
						if (invoicesList != null)
						{
							// Last unpaied invoice.
							var nextUnpaiedInvoice = invoicesList.FirstOrDefault(x => !x.mPaid);
							if (nextUnpaiedInvoice != null)
							{
								isPaymentOverdue = !nextUnpaiedInvoice.mPaid;
								if (nextUnpaiedInvoice.mPaymentDate != null)
									daysBeforePaymentDate = (int)Math.Ceiling((nextUnpaiedInvoice.mPaymentDate.Value - DateTime.Now).TotalDays);
							}

							// Check if unpaiedInvoices has more than 1 ininvoice.
							hasAnotherUnpaiedInvoices = invoicesList.Count(x => !x.mPaid) > 1;
						}

						// Get payment value.
						GetBallance balanceApi = _apiInterface.LoadData(ApiDataTypes.F_GET_BALLANCE) as GetBallance;
						if (balanceApi != null)
						{
							if (balanceApi.ApiDataError.ErrorCode == 0 || balanceApi.ApiDataError.CachedData)
							{
								// The balance string, or "0" when GetBalance returns null;
								// paymentValue stays null when the balance response is missing or
								// unusable.
								paymentValue = balanceApi.GetBalance(_userManager.ActiveUser.mMagnumReleatedFix) ?? "0";
							}
						}

						// The tile is built only for a fresh, successful invoice response with a
						// list, and placed at _topPosition.
						if (invoiceApi?.ApiDataError?.ErrorCode == 0 && invoicesList != null)
						{
							SquareEntry tile = _tileProcessor.ProcessSubscriptionPaymentItem(NavigationService, daysBeforePaymentDate, paymentValue, isPaymentOverdue, hasAnotherUnpaiedInvoices, IsLocked, IsDebtPaymentDeclaration, false, null, invoicesList);
							AddTile(tile, _topPosition++);
						}
					}
					else
					{
						// Error
		    		ProcessErrorItem(invoiceApi, Str.TILE_PAYMENTS_ERROR_TITLE.Value(), _topPosition++);
					}
				}
				else
				{
					// Error
	      	ProcessErrorItem(invoiceApi, Str.TILE_PAYMENTS_ERROR_TITLE.Value(), _topPosition++);
				}
			}
			catch (Exception ex)
			{
				Log.d(this, ex.Message, nameof(LoadInvoiceDataForMagnum));
			}
		}

		/// <summary>
		/// Loads the invoice data for fix. 
		/// </summary>
		private void LoadInvoiceDataForFix()
		{
			// FIX variant: payment tile from invoices; the amount is _subsPaymentAmount set
			// earlier by LoadBalanceData.
			GetInvoices invoiceApi = _apiInterface.LoadData(ApiDataTypes.F_GET_INVOICES) as GetInvoices;
			if (invoiceApi != null)
			{
				if (invoiceApi.ApiDataError.ErrorCode == 0 || invoiceApi.ApiDataError.CachedData)
				{
					if (invoiceApi?.ApiDataError?.ErrorCode == -1)
					{
						AddPendingError(invoiceApi);
						return;
					}

					User user = _userManager.ActiveUser;
					// A magnum mobile user uses the related fix id; anyone else uses the main API
					// id of the first product.
					string currentProductSecondApiId = user.mIsMagnum && user.mUserType == UserType.MOBILE ? user.mMagnumReleatedFix : user.mProductsList[0].mMainApiId;
					var invoicesList = invoiceApi.GetInvoicesList(currentProductSecondApiId);
					List<InvoiceDetails> availableInvoicesList = invoicesList.FindAll(x => !x.mPaid);
					// Example: one unpaid invoice sets the first flag; two or more set only the
					// second; none set neither.
					var isPaymentOverdue = availableInvoicesList.Count == 1;
					var hasAnotherUnpaiedInvoices = availableInvoicesList.Count > 1;

					var daysBeforePaymentDate = 0;
					// Each unpaid invoice with a date overwrites the value, so the last such
					// invoice in list order decides the days count.
					foreach (var invoice in availableInvoicesList)
					{
						if (invoice.mPaymentDate != null)
						{
							var countDown = invoice.mPaymentDate.Value - DateTime.Now;
							daysBeforePaymentDate = (int)Math.Ceiling(countDown.TotalDays);
						}
					}

					if (invoiceApi?.ApiDataError?.ErrorCode == 0)
					{
						SquareEntry tile = _tileProcessor.ProcessSubscriptionPaymentItem(NavigationService, daysBeforePaymentDate, _subsPaymentAmount, isPaymentOverdue, hasAnotherUnpaiedInvoices, _isLocked, false, true, null, invoicesList);
						AddTile(tile, _topPosition++);
					}
				}
				else
				{
					// Error
          ProcessErrorItem(invoiceApi, Str.TILE_PAYMENTS_ERROR_TITLE.Value(), _topPosition++);
				}
			}
			else
			{
				// Error
        ProcessErrorItem(invoiceApi, Str.TILE_PAYMENTS_ERROR_TITLE.Value(), _topPosition++);
			}
		}

		/// <summary>
		/// Loads the balance, get the last invoice from magnum. 
		/// </summary>
		private void LoadBalanceData()
		{
			// Reads the balance response for the last used product: the billing period and its day
			// count, and the payment amount as a formatted string.
			GetBallance balanceApi = _apiInterface.LoadData(ApiDataTypes.F_GET_BALLANCE) as GetBallance;
			if (balanceApi != null)
			{
				if (balanceApi.ApiDataError.ErrorCode == 0 || balanceApi.ApiDataError.CachedData)
				{
					if (balanceApi?.ApiDataError?.ErrorCode == -1)
					{
						AddPendingError(balanceApi);
						return;
					}

					DateTime? startDate = balanceApi.GetBillingStartDate(LastUsedProduct.mMainApiId);
					DateTime? endDate = balanceApi.GetBillingEndDate(LastUsedProduct.mMainApiId);
					if (startDate != null && endDate != null)
					{
						// Midnight today, so the count depends only on the date. Example: an end 3
						// days and 6 hours after midnight gives 4; a past end is clamped to 0.
						DateTime dateNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);
						var countDown = endDate.Value.Subtract(dateNow);
						_subsDays = Math.Max((int)Math.Ceiling(countDown.TotalDays), 0);

						_subsDuration = new[]
						{
							Str.SubscriptionDates.Value(),
							string.Format(Str.INFO_BALANCE_DATE_PATTERN.Value(), startDate.Value.ToString("dd.MM"), endDate.Value.ToString("dd.MM"))
						};
					}

					var value = balanceApi.GetBalance(LastUsedProduct.mMainApiId);
					decimal number;
					// The currency label is removed and a comma turned into a dot before an
					// invariant parse. Example: "49,99" plus the label gives 49.99 and "49.99";
					// "50,00" gives "50". A failed parse leaves 0 and "0".
					decimal.TryParse(value.Replace(Str.PlnLabel.Value(), string.Empty)
						.Replace(",", ".").TrimEnd(), NumberStyles.Any, CultureInfo.InvariantCulture, out number);
					// Format before pass forward.
					_subsPaymentAmount = number.ToString("#0.##");
				}
				else
				{
					// Error
	        ProcessErrorItem(balanceApi, Str.TILE_BALANCE_ERROR_TITLE.Value(), _lastPosition++);
				}
			}
			else
			{
				// Error
        ProcessErrorItem(balanceApi, Str.TILE_BALANCE_ERROR_TITLE.Value(), _lastPosition++);
			}
		}

		/// <summary>
		/// Loads the contract data. 
		/// </summary>
		private async Task LoadContractData()
		{
			try
			{
				// Resets both positions, adds the loyalty-end and billing-period tiles, then the
				// balance tile. Exceptions are logged, not rethrown.
				_lastPosition = _topPosition = 0;
				string[] subsContract = null;
				GetContractData contractApi = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
				if (contractApi != null)
				{
					if (contractApi.ApiDataError.ErrorCode == 0 || contractApi.ApiDataError.CachedData)
					{
						if (contractApi?.ApiDataError?.ErrorCode == -1)
						{
							AddPendingError(contractApi);
						}
						else
						{
							if (!IsPrepaid)
							{
								List<OneClickOfferTransaction> lastOfferTransaction = await _dataBase.ReadTable<OneClickOfferTransaction>();
								// A one-click transaction stored within the last 3 days hides the
								// loyalty-end tile.
								if (lastOfferTransaction.Any(t => (DateTime.Now - t.Date).TotalDays <= 3))
								{
									// Do not show end-of-loyalty tile
								}
								else
								{
									string endDate = contractApi.GetLoyaltyEndDate;
									if (!string.IsNullOrEmpty(endDate))
									{
										// Whole days between dates, floored at 0. The tile appears
										// only when this is within
										// GlobalSettings.DAYS_OFFER_READY.
										int daysLeft = (Convert.ToDateTime(endDate).Date - DateTime.Now.Date).Days;
										daysLeft = daysLeft < 0 ? 0 : daysLeft;
										if (daysLeft <= GlobalSettings.DAYS_OFFER_READY)
										{
											if (_userManager.GetMobileContractType() != MobileContractType.Prepaid)
											{
												_analyticsService.TrackAction("Click", "Strona głowna", "żółty kafel - jest");
												var endTime = Convert.ToDateTime(endDate);
												// The first action shows the loyalty offer for this
												// end date; the second runs GoToOffersCommand.
												var tile = _tileProcessor.ProcessContractLoyalityEndItem(daysLeft, endTime, () =>
												{
													ShowLoyaltyOffer(endTime);
												}, () =>
												{
													GoToOffersCommand?.Execute(null);
												});
												AddTile(tile, _topPosition++);
											}
										}
									}
								}
							}

							// The billing cycle dates are converted and truncated to their date
							// part.
							DateTime? periodStart = Convert.ToDateTime(contractApi.Account.billingCycle.startDate).Date;
							DateTime? billingCycleEndDate = Convert.ToDateTime(contractApi.Account.billingCycle.endDate).Date;
							if (periodStart != null && billingCycleEndDate != null)
							{
								DateTime dateNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);
								var countDown = billingCycleEndDate.Value.Subtract(dateNow);
								// Example: a cycle ending 2 days after today's midnight gives 2;
								// an ended cycle gives 0.
								var days = Math.Max((int)Math.Ceiling(countDown.TotalDays), 0);

								if (billingCycleEndDate != null && periodStart != null)
								{
									subsContract = new[]
									{
										Str.SubscriptionDates.Value(),
										string.Format(Str.INFO_BALANCE_DATE_PATTERN.Value(), periodStart.Value.ToString("dd.MM"), billingCycleEndDate.Value.ToString("dd.MM"))
									};
									if (subsContract != null)
									{
										var countdownTile = _tileProcessor.ProcessSubscriptionPeriodItem(subsContract, days);
										AddTile(countdownTile, _topPosition++);
									}
								}
							}
						}
					}
					else
					{
						// Error
						ProcessErrorItem(contractApi, Str.TILE_CONTRACT_ERROR_TITLE.Value(), _lastPosition++);
					}
				}
				else
				{
					// Error
					ProcessErrorItem(contractApi, Str.TILE_CONTRACT_ERROR_TITLE.Value(), _lastPosition++);
				}

				if (_subsAboveSubscription != null
				    && _subsSubscription != null && _subsSummary != null)
				{
					// The balance tile takes the current _topPosition without incrementing it; the
					// increment below then moves both counters past this block.
					var balanceTile = _tileProcessor.ProcessSubscriptionBalanceItem(subsContract, _subsSubscription, _subsAboveSubscription, _subsSummary);
					AddTile(balanceTile, _topPosition);
				}
				// Main part successfully loaded increment for other items
				_topPosition++;
				// Incremented even when loading failed, so later tiles still land after the
				// contract block.
				_lastPosition++;

				subsContract = null;
				contractApi = null;
			}
			catch (Exception ex)
			{
				Log.d(this, ex.Message, nameof(LoadContractData));
			}
		}

		/// <summary>
		/// Shows the loyalty offer. 
		/// </summary>
		private async void ShowLoyaltyOffer(DateTime endDate)
		{
			// Tracks the click, offers to turn on notifications when they are off, then shows the
			// special assent popup if the assent data has one not yet accepted.
			_analyticsService.TrackAction("Click", "Strona głowna", $"strona głowna szczegóły kafla koniec umowy {endDate.ToString("dd.MM.yyyy")}");
			var canContinue = true;

			if (!MOSetting.Notifications)
			{
				// The Yes action registers for push notifications and saves the setting; No leaves
				// notifications off and the flow continues.
				await DisplayAlertTwoButtons(Str.PageSettingsNotificationsDesc.Value(), Str.Yes.Value(), Str.No.Value(), () =>
				{
					DependencyService.Get<IPushNotificationsHelper>()?.RegisterForPushNotifications();
					_analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia powiadomienia włącz");

					MOSetting.Notifications.Save(true);
				}, null, Str.LabelPush.Value());
			}

			if (!canContinue)
			{
				return;
			}

			GetAssents assentsResponse = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;
			if (assentsResponse?.NotAccepted4016Assent != null)
			{
				await DisplayCustomPopUp(new QuareLix.View.Mob.OfferPages.SpecialAssentView(new SpecialAssentViewModel(this, assentsResponse.NotAccepted4016Assent)));
			}
		}

		/// <summary>
		/// Loads the offers. 
		/// </summary>
		private async Task LoadOffers()
		{
			// Selects one offer for the banner. Mobile users outside the business segment get
			// offers from the ODE request; FIX users only get the offers flag from configuration.
			OfferTile offerTile = null;
			try
			{
				if (!IsB2B() && _userManager.ActiveUser.mUserType != UserType.FIX)
				{
					// The request body carries accepted assents, the number and the login type;
					// the parsed response is then read back with LoadData.
					await _apiInterface.PostJsonData<ApiOdeRootObject>(GlobalSettings.JsonApiOdeVerifyPartensOffers, PrepareOdeRequest(), false);
					ApiOdeRootObject odeItems = (ApiOdeRootObject)_apiInterface.LoadData<ApiOdeRootObject>();
					if (odeItems != null && odeItems.partnerOfferList != null && odeItems.partnerOfferList.Any())
					{
						_analyticsService.TrackAction("Click", "Oferta", $"Zgoda Orange - {"tak"}");
						_analyticsService.TrackAction("Click", "Oferta", $"Zgoda Partnerzy - {"tak"}");

						List<AppObjectOfferProduct> commonOfferList = new List<AppObjectOfferProduct>();
						bool canShowOneClick = await OffersHelper.CanShowOneClickOffers(_apiInterface, _dataBase);
						bool hasAcquisitionWithInternet = await OffersHelper.CanShowAcquisitionWithInternet(_apiInterface, _dataBase);
						// Offers restricted by geolocation are dropped; only those without
						// geolocation entries are kept.
						commonOfferList.AddRange(odeItems.OrangeList.Where(x => x.Geolocation?.geolocation == null || x.Geolocation.geolocation.Count == 0).ToList());

						Enum[] oneClickAcquisitionWithInternet = new Enum[] { OfferType.OneClickOfferAcquisitionTo2U, OfferType.OneClickOfferAcquisitionTo4U, OfferType.OneClickOfferAcquisition, OfferType.GroupedAcqusitionOneClickOfferLove, OfferType.GroupedAcqusitionOneClickOfferVoice, OfferType.OneClickOfferTariffAcquisition };
						Enum[] oneClickOfferTypes = new Enum[] { OfferType.OneClickOfferRetention, OfferType.OneClickOfferTariff, OfferType.OneClickRetention2U,
							OfferType.OneClickRetention2UNewSpeed, OfferType.OneClickRetentionVoiceTo2U, OfferType.OneClickRetentionVoiceTo4U, OfferType.GroupedRetentionOneClickOfferLove, OfferType.GroupedRetentionOneClickOfferVoice};

						// Secondary check if Oneclick is available on device.
						if (commonOfferList.Any(o => o.Type.IsOneOf(oneClickOfferTypes)) && !canShowOneClick)
						{
							// remove oneclick from offers.
							commonOfferList = commonOfferList.Where(o => !o.Type.IsOneOf(oneClickOfferTypes)).ToList();
						}

						// One-click retention and acquisition types are removed when OffersHelper
						// says the device or data does not allow them.
						if (commonOfferList.Any(o => o.Type.IsOneOf(oneClickAcquisitionWithInternet)) && !hasAcquisitionWithInternet)
						{
							// remove oneclick Acquisition from offers.
							commonOfferList = commonOfferList.Where(o => !o.Type.IsOneOf(oneClickAcquisitionWithInternet)).ToList();
						}

						// Ids are tracked before partner offers are appended, so this event lists
						// only the non-partner offers.
						var odeOrangeOfferIdsToSend = commonOfferList.Select(x => $"{x.OfferId}").ToArray();
						_analyticsService.TrackActions("Click", $"Lista ofert Strona głowna", odeOrangeOfferIdsToSend);

						var partnersList = odeItems.PartnerList.Where(x => x.Geolocation?.geolocation == null || x.Geolocation.geolocation.Count == 0).ToList();
						commonOfferList.AddRange(partnersList);

						// send stat ditionary
						var odeOfferIdsToSend = partnersList.Select(x => $"{x.OfferId}").ToArray();
						_analyticsService.TrackActions("Click", $"Lista ofert partnerskich Strona głowna", odeOfferIdsToSend);

						if (commonOfferList.Any())
						{
							// Special offer trackers
							if (commonOfferList.Where(o => o.Type == OfferType.ExtraOffer).Any())
							{
								// When an extra offer exists, only one remains. Example:
								// priorities 3, 7 and 7 keep the first offer with 7, since
								// ordering keeps ties in list order.
								var specialOffers = commonOfferList.Where(o => o.Type == OfferType.ExtraOffer).OrderByDescending(i => i.mPriority).ToList();
								commonOfferList = new List<AppObjectOfferProduct>(specialOffers
									.Where(o => o.mPriority == specialOffers.Max(p => p.mPriority)).Take(1));
							}
							else if (commonOfferList.Any(x => x.IsGroupedOffer && !string.IsNullOrEmpty(x.mGroupedOfferKey)))
							{
								// Each stored one-click transaction narrows the list further;
								// types not listed leave it unchanged.
								foreach (var oneClickOfferTransaction in await _dataBase.ReadTable<OneClickOfferTransaction>())
								{
									switch (oneClickOfferTransaction.Type)
									{
										case OfferType.OneClickOfferRetention:
										case OfferType.OneClickOfferTariff:
											commonOfferList = new List<AppObjectOfferProduct>(commonOfferList.Where(o => (o.Type.IsOneOf(OfferType.GroupedOther, OfferType.GroupedRetentionOneClickOfferLove, OfferType.GroupedAcqusitionOneClickOfferVoice))));
											break;
										case OfferType.OneClickRetentionVoiceTo2U:
											commonOfferList = new List<AppObjectOfferProduct>(commonOfferList.Where(o => (o.Type.IsOneOf(OfferType.GroupedOther, OfferType.GroupedRetentionOneClickOfferLove))));
											break;
										case OfferType.OneClickRetention2U:
										case OfferType.OneClickRetention2UNewSpeed:
											commonOfferList = new List<AppObjectOfferProduct>(commonOfferList.Where(o => (o.Type != OfferType.GroupedRetentionOneClickOfferLove)));
											break;
										case OfferType.OneClickRetentionVoiceTo4U:
											commonOfferList = new List<AppObjectOfferProduct>(commonOfferList.Where(o => (o.Type.IsOneOf(OfferType.GroupedOther))));
											break;
									}
								}

								foreach (var oneClickOfferAcquisitionTransaction in await _dataBase.ReadTable<OneClickOfferAcquisitionTransaction>())
								{
									switch (oneClickOfferAcquisitionTransaction.Type)
									{
										case OfferType.OneClickOfferAcquisition:
										case OfferType.OneClickOfferTariffAcquisition:
											commonOfferList = new List<AppObjectOfferProduct>(commonOfferList.Where(o => (o.Type != OfferType.GroupedAcqusitionOneClickOfferLove && o.Type != OfferType.GroupedAcqusitionOneClickOfferVoice)));
											break;
										case OfferType.OneClickOfferAcquisitionTo2U:
											commonOfferList = new List<AppObjectOfferProduct>(commonOfferList.Where(o => (o.Type != OfferType.GroupedRetentionOneClickOfferVoice && o.Type != OfferType.GroupedAcqusitionOneClickOfferLove && o.Type != OfferType.GroupedAcqusitionOneClickOfferVoice)));
											break;
										case OfferType.OneClickOfferAcquisitionTo4U:
											commonOfferList = new List<AppObjectOfferProduct>(commonOfferList.Where(o => (o.Type != OfferType.GroupedAcqusitionOneClickOfferLove && o.Type != OfferType.GroupedAcqusitionOneClickOfferVoice && o.Type != OfferType.GroupedRetentionOneClickOfferLove)));
											break;
									}
								}

								// After narrowing, only grouped offers with a key remain, highest
								// priority first.
								commonOfferList = commonOfferList.Where(x => x.IsGroupedOffer && !string.IsNullOrEmpty(x.mGroupedOfferKey))
									.OrderByDescending(x => x.mPriority).ToList();
							}
							else
							{
								// List ordering by priority
								commonOfferList = commonOfferList.OrderByDescending(x => x.mPriority).ToList();
							}

							// The first offer of the sorted list becomes the banner.
							var offer = commonOfferList[0];
							offerTile = new OfferTile
							{
								OfferId = offer.OfferId,
								Title = offer.OfferName,
								ImageId = offer.OfferImageIdForCaching,
								ImageSource = offer.mOfferBanner,
								SourceObject = offer,
								IsGrouped = offer.IsGroupedOffer
							};

							if (offer.Type == OfferType.RetentionOffer)
							{
								// Retention offers get the honorific text for the banner.
								offerTile.RetentionOfferText = DataModel.Api.ApiAppObjects.Mob.GetAddresses.GetHonorificText(_apiInterface);
							}

							// For one-click and preretention types the links and detail sections
							// are parsed, so the banner command can pass them to the offer pages.
							if (offer.Type.IsOneOf(OfferType.Preretention, OfferType.OneClickOfferRetention, OfferType.OneClickOfferAcquisition, OfferType.OneClickOfferAcquisitionTo2U, OfferType.OneClickOfferAcquisitionTo4U,
								OfferType.OneClickRetention2U,OfferType.OneClickRetention2UNewSpeed, OfferType.OneClickRetentionVoiceTo2U, OfferType.OneClickRetentionVoiceTo4U,OfferType.OneClickOfferTariff,OfferType.OneClickOfferTariffAcquisition))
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

							// Add event to calendary if there is a retention offer
							DateTime endTime = ContracEndDate();
							// Remove any offers still in calendar (from previous session) for which endTime is inactive
							List<OffersInCalendar> offersInCalendarList = await _dataBase.ReadTable<OffersInCalendar>();
							// Calendar entries saved for another contract end date are removed
							// with their calendar events.
							foreach (var offer2 in offersInCalendarList)
							{
								if (offer2.ContractDate != endTime)
								{
									DeleteOffertFromCalendar(offer2);
								}
							}
							// Year 1 means ContracEndDate found no date; no events are added then.
							if (endTime.Year != 1)
							{
								foreach (var tempOffer in commonOfferList)
								{
									if (tempOffer.Type == OfferType.RetentionOffer && MOSetting.AutomaticCalendar)
									{
										AddEvent(tempOffer, endTime);
									}
								}
							}
						}
					}
					else
					{
						_analyticsService.TrackAction("Click", "Oferta", $"Zgoda Orange - {"nie"}");
						_analyticsService.TrackAction("Click", "Oferta", $"Zgoda Partnerzy - {"nie"}");
					}
				}
				else if (_userManager.ActiveUser.mUserType == UserType.FIX)
				{
					IsOffersVisible = MOSetting.SzoFromConfiguration;
				}

				// Assigned inside the try, so an exception leaves the previous banner.
				OfferTile = offerTile;
			}
			catch (Exception ex)
			{
				Log.d(this, ex.Message, nameof(LoadOffers));
			}

			// Set after the catch, so visibility always matches OfferTile.
			IsOrangeOfferVisible = OfferTile != null;
		}

		private async Task LoadRechargeTemplates()
		{
			// Adds recharge template tiles for the contract type: for prepaid, first the default
			// template of the last used product.
			List<RechargeUser> storedUsersList = await _dataBase.ReadTable<RechargeUser>();// get preset templates
			if (IsPrepaid)
			{
				storedUsersList = storedUsersList.Where(item => item.mUserType == MobileContractType.Prepaid
						&& item.mIsOnDashboard == true).ToList(); // get visible templates
			}
			else
			{
				storedUsersList = storedUsersList.Where(item => item.mUserType != MobileContractType.Prepaid
						&& item.mIsOnDashboard == true).ToList(); // get visible templates
			}

			var platformUtils = DependencyService.Get<IPlatformUtils>();

			if (IsPrepaid)
			{
				var tileEntry = await SetRechargeTileEntry(RechargeUser.GetPrepaidDefaultUser(LastUsedProduct), platformUtils);
				AddTile(tileEntry);
			}

			var number = string.IsNullOrEmpty(LastUsedProduct.mSecondApiId) ? string.Empty : LastUsedProduct.mSecondApiId;
			// A prepaid user's own number is skipped among the templates, as the default tile
			// already covers it.
			var excludeMyNumber = IsPrepaid && !string.IsNullOrEmpty(number);
			foreach (var rechargeUser in storedUsersList)
			{
				if (excludeMyNumber && number.Equals(rechargeUser.mUserNumber))
					continue;

				var tileEntry = await SetRechargeTileEntry(rechargeUser, platformUtils);
				AddTile(tileEntry);
			}
		}

		/// <summary>
		/// Adds one tile per stored travel policy: expired, not yet active or active.
		/// </summary>
		public async Task LoadPolicies()
		{
			try
			{
				var policies = await _dataBase.ReadTable<PolicyNumberDataBaseObject>();
				// Dropped once DateTo plus DELETE_POLICY_AFTER days has passed; until then an
				// expired policy still gets a tile.
				policies.RemoveAll(policy => policy.DateTo.AddDays(GlobalSettings.DELETE_POLICY_AFTER) < DateTime.Now);

				foreach (var p in policies)
				{
					SquareEntry policyEntry = new SquareEntry();
					policyEntry.Title = Str.PolicyDashTitle.Value();

					// Expired policies get the danger colours and no day count.
					if (p.DateTo < DateTime.Now)
					{
						policyEntry.Type = TileType.BigIconWithText;
						policyEntry.Color = Common.GetResources<Color>("ColorThemeDanger");
						policyEntry.TextColor = Common.GetResources<Color>("ColorThemeWhite");
						policyEntry.LineColor = Common.GetResources<Color>("ColorThemeWhite");
						policyEntry.ThemedIconSource = "travel_tile_dark";
						policyEntry.LabelTop = Str.PolicyExpiredTitle.Value();
						policyEntry.PopIcon = "travel_popup";
						policyEntry.PopIconThemed = true;
						policyEntry.PopBottomDescription = Str.PolicyExpiredDescription.Value();
						policyEntry.PopTapLabel = Str.PolicyDashTitle.Value();
					}
					else
					{
						// Start in the future: days until start shown in warning colours; the text
						// and line colours change only in the light theme.
						if (p.DateFrom > DateTime.Now)
						{
							policyEntry.Type = TileType.ValueUpIconDown;
							policyEntry.IsLabelMultiline = true;
							policyEntry.Color = Common.GetResources<Color>("ColorThemeWarning");

							if (App.CurrentTheme == AppTheme.Light)
							{
								policyEntry.TextColor = Common.GetResources<Color>("ColorThemeBox");
								policyEntry.LineColor = Common.GetResources<Color>("ColorThemeBox");
							}

							policyEntry.ThemedIconSource = "travel_tile_light";
							policyEntry.LabelTop = Str.PolicyActivetingTitle.Value();
							// Example: a start 1.2 days ahead gives 2 days.
							int daysLeft = (int)Math.Ceiling((p.DateFrom - DateTime.Now).TotalDays);
							// The word form is picked from the absolute count, from the singular,
							// dual and plural strings.
							policyEntry.ValueTop = $"{daysLeft} {StringHelper.LocalizeNumerals(Math.Abs(daysLeft), Str.INFO_DAY_SINGULAR.Value(), Str.INFO_DAY_DUAL.Value(), Str.INFO_DAY_PLURAL.Value())}";
						}
						else
						{
							policyEntry.Type = TileType.ValueUpIconDown;
							policyEntry.IsLabelMultiline = true;
							policyEntry.Color = Common.GetResources<Color>("ColorThemePositive");
							policyEntry.TextColor = Common.GetResources<Color>("ColorThemeWhite");
							policyEntry.LineColor = Common.GetResources<Color>("ColorThemeWhite");
							policyEntry.ThemedIconSource = "travel_tile_dark";
							policyEntry.LabelTop = Str.PolicyActiveTitle.Value();
							// For an active policy the count runs to DateTo.
							int daysLeft = (int)Math.Ceiling((p.DateTo - DateTime.Now).TotalDays);
							policyEntry.ValueTop = $"{daysLeft} {StringHelper.LocalizeNumerals(Math.Abs(daysLeft), Str.INFO_DAY_SINGULAR.Value(), Str.INFO_DAY_DUAL.Value(), Str.INFO_DAY_PLURAL.Value())}";
						}

						policyEntry.PopIcon = "travel_popup";
						policyEntry.PopIconThemed = true;
						policyEntry.PopBottomDescription = Str.PolicyDescription.Value();
						policyEntry.PopTapLabel = Str.PolicyDashTitle.Value();
					}

					policyEntry.PopInfoList.Add(new TileBase(Str.PolicyNumber.Value(), p.PolicyNumber, ""));
					policyEntry.PopInfoList.Add(new TileBase(Str.PolicyStartDate.Value(), p.DateFrom.ToString("dd.MM.yyyy"), ""));
					policyEntry.PopInfoList.Add(new TileBase(Str.PolicyExpireDate.Value(), p.DateTo.ToString("dd.MM.yyyy"), ""));
					policyEntry.ItemID = policyEntry.Title;
					AddTile(policyEntry);

				}
			}
			catch (Exception ex)
			{
				Log.d(this, ex.Message, nameof(LoadPolicies));
			}
		}

		/// <summary>
		/// The ItemID uses the template id, so each template keeps its own saved position and
		/// visibility.
		/// </summary>
		private async Task<SquareEntry> SetRechargeTileEntry(RechargeUser user, IPlatformUtils platformUtils)
		{
			SquareEntry rechargeTileEntry = new SquareEntry
			{
				ItemID = $"Recharge_{user.mId}",
				Type = TileType.RechargeTemplate,
				Title = Str.DashRechargeTemplateTitle.Value(),
				IconSource = await platformUtils.GetUserPictureAsync(user.mUserNumber, false, true),
				LabelTop = user.mUserName,
				ValueTop = user.mUserNumber,
				LabelBottom = Str.DashRechargeTemplateTitle.Value().ToUpper(),
				ValueBottom = user.mDefaultAmount + " " + Str.PlnLabel.Value(),
				PopTapVisible = false,
				PopTapCommand = new Command(async () =>
				{
					// The tap opens the charge page for this template with contract type Unknown.
					await NavigationService.NavigateAsync<RechargeUserAccountChargeMobPage>(new RechargeBundle(user, MobileContractType.Unknown));
				})
			};

			return rechargeTileEntry;
		}

		private async Task LoadAlerts()
		{
			// Unread alerts stored for the last used product's number.
			var storedAlertsList = await _dataBase.ReadTable<Alert>();
			List<Alert> alertsList = storedAlertsList
				.Where(a => a.mMsisdn == LastUsedProduct.mSecondApiId && !a.mIsRead).ToList();


			List<AlertEntry> dashAlerts = new List<AlertEntry>();
			foreach (var a in alertsList)
			{
				AlertEntry ent = ProcessAlert(a);
				// Inserting at 0 reverses stored order, so the last stored alert is shown first.
				dashAlerts.Insert(0, ent);
			}

			// A new collection replaces the old one, so the UI gets one change notification.
			Alerts = new ObservableCollection<AlertEntry>(dashAlerts); // refresh the whole collection at once
		}

		private AlertEntry ProcessAlert(Alert alert)
		{
			AlertEntry newAlert = new AlertEntry
			{
				SourceAlert = alert,
				Info = alert.ShortInfo,
			};

			// A link that starts with the prefix in the check is not set as the entry's Link.
			if (!string.IsNullOrEmpty(alert.mAlertLinkUrl) && !alert.mAlertLinkUrl.StartsWith("pl.dravarix", StringComparison.Ordinal))
			{
				newAlert.Link = alert.mAlertLinkUrl;
			}

			// Errors and warnings share an icon; unlisted types get the default one.
			switch (alert.mAlertType)
			{
				case alertAlertType.error:
					newAlert.ThemedIconSource = "Ikona14";
					break;
				case alertAlertType.warning:
					newAlert.ThemedIconSource = "Ikona14";
					break;
				case alertAlertType.info:
					newAlert.ThemedIconSource = "Ikona15";
					break;
				default:
					newAlert.ThemedIconSource = "Ikona12";
					break;
			}
			newAlert.Color = Common.GetResources<Color>("ColorThemeBox");

			return newAlert;
		}

		/// <summary>
		/// Processes Fix product data. 
		/// </summary>
		private void LoadProductData()
		{
			// Finds the active product in the product data and fills _infoSummary, _fixProduct,
			// _tvGoProduct and _fixFullProduct for the tiles built once the balance is also
			// processed.
			GetProductData dataApi = _apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;
			if (dataApi != null)
			{
				if (dataApi.ApiDataError.ErrorCode == 0 || dataApi.ApiDataError.CachedData)
				{
					if (dataApi?.ApiDataError?.ErrorCode == -1)
					{
						AddPendingError(dataApi);
						return;
					}

					_infoSummary.Clear();
					// The main product matches the last used product's main id; its sub-product is
					// then matched by the second id.
					FixEvidenceProduct mainProduct = dataApi.UserProductList.FirstOrDefault(item => item.mMainApiId.Equals(LastUsedProduct.mMainApiId));
					if (mainProduct != null)
					{
						_fixProduct = mainProduct.mProductsList.FirstOrDefault(item => item.mSecondApiId.Equals(LastUsedProduct.mSecondApiId));
						// Get Initial product data
						if (_fixProduct != null)
						{
							foreach (var singleSummary in _fixProduct.mProductDescription)
							{
								_infoSummary.Add(new[] { singleSummary.Key.FirstLetterToUpper(), singleSummary.Value.FirstLetterToUpper() });
							}
						}

						FixEvidenceProduct additionalProduct = dataApi.AdditionalProductList.FirstOrDefault(item => item.mMainApiId.Equals(LastUsedProduct.mMainApiId));
						// When the additional product list holds the first code, _tvGoProduct is
						// the entry with either of the other two codes.
						if (additionalProduct?.mProductsList.FirstOrDefault(pro => pro.productId.Equals("VIDKEIKO")) != null)
						{
							_tvGoProduct = additionalProduct?.mProductsList.FirstOrDefault(pro => pro.productId.Equals("VIDNETA") || pro.productId.Equals("VIDSAT"));
						}
					}

					// Get products usage
					_fixFullProduct = _fixProduct != null ? dataApi.GetFullProduct(_fixProduct.mSecondApiId) : null;
				}
				else
				{
					// Error
		    	ProcessErrorItem(dataApi, Str.DashProductDataAPI.Value(), _lastPosition++);
				}
			}
			else
			{
				// Error
        ProcessErrorItem(dataApi, Str.DashProductDataAPI.Value(), _lastPosition++);
			}
		}

		/// <summary>
		/// Callback for each response. It stores the response, runs the loaders whose inputs are
		/// now complete, and updates visibility once the count reaches the number of requests.
		/// </summary>
		private async Task OnResponseReceived(ApiBaseObject apiObj)
		{
			_totalResponsesReceived++;
			var apiDataType = apiObj.GetApiType();
			_apiResponses[apiDataType] = apiObj;

			// Dashboard data is processed once per refresh, even if a second response of this type
			// arrives.
			if (apiDataType == ApiDataTypes.M_GET_DASHBOARD_DATA && !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.M_GET_DASHBOARD_DATA))
			{
				LoadDashData();
				_apiDataProcessedTmp[ApiDataTypes.M_GET_DASHBOARD_DATA] = true;
			}

			// Load Access Lock Status only when we're sure everything is ok. (M.CONTRACT.CALL)
			if (apiDataType == ApiDataTypes.M_GET_CONTRACT_DATA && !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.M_GET_LOCKS_STATUS))
			{
				// The key is added before the await so that a second contract response arriving
				// during LoadLocksStatus does not start another lock check; it turns true once the
				// locks are known, so the mobile payment tile is built with the final IsLocked and
				// IsDebtPaymentDeclaration values.
				_apiDataProcessedTmp[ApiDataTypes.M_GET_LOCKS_STATUS] = false;
				await LoadLocksStatus();
				_apiDataProcessedTmp[ApiDataTypes.M_GET_LOCKS_STATUS] = true;
			}
			// Show contract card if we're sure 
			if (apiDataType == ApiDataTypes.M_GET_CONTRACT_DATA || apiDataType == ApiDataTypes.M_GET_DASHBOARD_DATA)
			{
				// The contract tiles need both responses and the dashboard data processed first,
				// so the subscription pairs from LoadDashData are available.
				if (_apiResponses.ContainsKey(ApiDataTypes.M_GET_CONTRACT_DATA) && _apiResponses.ContainsKey(ApiDataTypes.M_GET_DASHBOARD_DATA))
				{
					if (_apiDataProcessedTmp.ContainsKey(ApiDataTypes.M_GET_DASHBOARD_DATA) && !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.M_GET_CONTRACT_DATA))
					{
						// Flagged before the await, so a response arriving meanwhile does not
						// start LoadContractData again.
						_apiDataProcessedTmp[ApiDataTypes.M_GET_CONTRACT_DATA] = true;
						await LoadContractData();
					}
				}
			}

			// Show Pay takle at the bottom if we're sure data is correct
			if (apiDataType == ApiDataTypes.M_GET_CONTRACT_DATA || apiDataType == ApiDataTypes.M_GET_COVER_PAGES)
			{
				// The cover-page tile needs the lock check completed with true. It is excluded
				// once the invoice tile has been built, so only one payment tile appears per
				// refresh.
				if (_apiResponses.ContainsKey(ApiDataTypes.M_GET_COVER_PAGES) && _apiDataProcessedTmp.TryGetValue(ApiDataTypes.M_GET_LOCKS_STATUS, out var locksKnown) && locksKnown
				    && !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.M_GET_COVER_PAGES) && !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.F_GET_INVOICES))
				{
					LoadInvoiceData();
					_apiDataProcessedTmp[ApiDataTypes.M_GET_COVER_PAGES] = true;
				}
			}

			// Show Pay takle at the bottom of Magnum if we're sure data is correct
			if (apiDataType == ApiDataTypes.M_GET_CONTRACT_DATA || apiDataType == ApiDataTypes.F_GET_INVOICES || apiDataType == ApiDataTypes.F_GET_BALLANCE)
			{
				// The magnum invoice path needs invoices and balance, and the lock check started
				// (its key present). Cover pages and invoices exclude each other.
				if (_apiResponses.ContainsKey(ApiDataTypes.F_GET_INVOICES) && _apiResponses.ContainsKey(ApiDataTypes.F_GET_BALLANCE)
				    && _apiDataProcessedTmp.ContainsKey(ApiDataTypes.M_GET_LOCKS_STATUS) && !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.F_GET_INVOICES)
				    && !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.M_GET_COVER_PAGES))
				{
					LoadInvoiceDataForMagnum();
					_apiDataProcessedTmp[ApiDataTypes.F_GET_INVOICES] = true;
				}
			}

			if (apiDataType == ApiDataTypes.F_GET_PRODUCT_DATA)
			{
				LoadProductData();
				_apiDataProcessedTmp[ApiDataTypes.F_GET_PRODUCT_DATA] = true;
			}

			// Balance processed before fix invoices, which depend on _subsPaymentAmount.
			if (apiDataType == ApiDataTypes.F_GET_BALLANCE)
			{
				LoadBalanceData();
				_apiDataProcessedTmp[ApiDataTypes.F_GET_BALLANCE] = true;
			}

			// Show Pay takle at the bottom for VALSABEX FIX if we're sure data is correct
			if (apiDataType == ApiDataTypes.F_GET_INVOICES || apiDataType == ApiDataTypes.F_GET_BALLANCE)
			{
				// The fix payment tile needs both responses and the balance processed in this
				// refresh; the flags prevent a second build.
				if (_apiResponses.ContainsKey(ApiDataTypes.F_GET_INVOICES) && _apiResponses.ContainsKey(ApiDataTypes.F_GET_BALLANCE) && _apiDataProcessedTmp.ContainsKey(ApiDataTypes.F_GET_BALLANCE)
					&& !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.F_GET_INVOICES) && !_apiDataProcessedTmp.ContainsKey(ApiDataTypes.M_GET_COVER_PAGES))
				{
					LoadInvoiceDataForFix();
					_apiDataProcessedTmp[ApiDataTypes.F_GET_INVOICES] = true;
				}
			}

			// Show VALSABEX FIX tile
			if (apiDataType == ApiDataTypes.F_GET_PRODUCT_DATA || apiDataType == ApiDataTypes.F_GET_BALLANCE)
			{
				// Both must be processed in this refresh (responses of an earlier refresh stay in
				// _apiResponses), so the tiles are added once, when the second of them arrives.
				if (_apiDataProcessedTmp.ContainsKey(ApiDataTypes.F_GET_PRODUCT_DATA) && _apiDataProcessedTmp.ContainsKey(ApiDataTypes.F_GET_BALLANCE))
				{
					SquareEntry tile;

					// The period tile and the product tile go at _lastPosition in turn, the period
					// tile first.
					if (_subsDuration != null)
					{
						tile = _tileProcessor.ProcessSubscriptionPeriodItem(_subsDuration, _subsDays);
						AddTile(tile, _lastPosition++);
					}

					if (_fixFullProduct != null)
					{
						tile = _tileProcessor.ProcessFixedDashboardItems(_fixFullProduct, _fixProduct, _infoSummary, _subsDuration);
						AddTile(tile, _lastPosition++);
					}

					// Add TV GO tile
					if (_tvGoProduct != null)
					{
						tile = _tileProcessor.ProcessFixedOrangeTvGODashboardItems(NavigationService, _tvGoProduct);
						// Dashboard customisable. Pass -1 position to control that by remote tile config
						AddTile(tile);
					}
				}
			}

			// Show ode offers.
			if (apiDataType == ApiDataTypes.M_GET_ASSENTS)
			{
				// Offers are loaded when the assents arrive, since PrepareOdeRequest reads them.
				await LoadOffers();
			}
			// ALERTS
			if (apiDataType == ApiDataTypes.M_GET_ALERTS)
			{
				// The alerts JSON URL gets a new GUID each time, so every request URL differs.
				await _apiInterface.GetJsonData<AlertJsonModel>(string.Format(GlobalSettings.AlertsJsonUrl, _userManager.ActiveUser.mProductSecondApiId, Guid.NewGuid().ToString()));
			}

			// Always check this
			if (_totalResponsesReceived >= _totalRequestsCount)
			{
				// Uses >=, so extra responses after the last one also update visibility.
				OnLastResposeReceived();
			}
		}

		private void OnLastResposeReceived()
		{
			UpdateDashboardVisibility();
		}

		/// <summary>
		/// One tile per package group, in the order given, each with the default position.
		/// </summary>
		private void ProcessPostpaidDashboardItems(List<packageGroup> dashDataList)
		{
			if (dashDataList == null)
				return;

			foreach (var singlePackage in dashDataList)
			{
				SquareEntry entry = _tileProcessor.ProcessPostpaidDashboardItem(NavigationService, singlePackage);
				AddTile(entry);
			}
		}

		/// <summary>
		/// Adds one tile per prepaid package group. When the tile processor leaves nothingToExecute
		/// true, a zero-balance main account tile is added instead.
		/// </summary>
		private void ProcessPrepaidDashboardItems(List<packageGroup> dashDataList, bool autoExec = true)
		{
			if (dashDataList == null)
				return;

			var nothingToExecute = autoExec;

			// The group with this API code gives the balance passed to every tile; without it the
			// balance stays null.
			var skarbonka = dashDataList.FirstOrDefault(x => x.apiCode == "skarbonka");
			double? balance = null;
			if (skarbonka != null)
			{
				double parsedBalance;
				// A failed parse leaves 0, so the balance becomes 0 rather than null.
				double.TryParse(skarbonka.remainedPackageValue, NumberStyles.Number, CultureInfo.InvariantCulture, out parsedBalance);
				balance = parsedBalance;
			}

			foreach (var singlePackage in dashDataList)
			{
				// Passed by reference, so the processor can clear the flag when a package has
				// something to show.
				SquareEntry entry = _tileProcessor.ProcessPrepaidDashboardItem(NavigationService, singlePackage, balance, ref nothingToExecute);
				AddTile(entry);
			}

			if (nothingToExecute)
			{
				var emptyMainAccount = new packageGroup
				{
					apiCode = "kontoGlowne",
					categoryName = "Konto główne",
					remainedPackageValue = "0",
					usedUnitValue = "0",
					usedUnitCurrency = "0 zł",
					ifUnlimitedSpecified = true,
					ifUnlimited = packageGroupIfUnlimited.no,
					packageElements = new packageElements[] { new packageElements() }
				};
				emptyMainAccount.packageElements[0].elementDateTo = null;
				emptyMainAccount.packageElements[0].elementName = "Złotówki";
				emptyMainAccount.packageElements[0].remainedElementValue = "0";

				// The recursive call passes autoExec false, so nothingToExecute starts false and
				// no further placeholder is added.
				ProcessPrepaidDashboardItems(new List<packageGroup> { emptyMainAccount }, false);
			}
		}

		/// <summary>
		/// Android and iOS each get their own message and link; the link opens only when the user
		/// confirms.
		/// </summary>
		private async void GoToFunboxUrl()
		{
			string message = string.Empty;
			string link = string.Empty;

			if (Device.RuntimePlatform == Device.Android)
			{
				message = string.Format(Str.INFO_NOTIFICATION_URL_MESSAGE.Value(), "https://play.google.com");
				link = GlobalSettings.FunBoxAndroidUrl;
			}
			else if (Device.RuntimePlatform == Device.iOS)
			{
				message = string.Format(Str.INFO_NOTIFICATION_URL_MESSAGE.Value(), "https://itunes.apple.com");
				link = GlobalSettings.FunBoxiOSUrl;
			}

			await DisplayAlertTwoButtons(message, Str.OK.Value(), Str.CANCEL.Value(), () =>
			{
				Device.OpenUri(new Uri(link));
			});
		}

		/// <summary>
		/// Stored layout rows override position and visibility. Position -1 appends. Otherwise the
		/// tile goes before the first tile with a higher position or a negative one. Example:
		/// positions [0, 2, -1] plus a tile at 1 give [0, 1, 2, -1]; a tile at 5 goes before -1.
		/// </summary>
		private void AddTile(SquareEntry entry, int position = -1)
		{
			if (_storedList != null)
			{
				var container = _storedList.FirstOrDefault(s => s.mItemTitle == entry.ItemID);
				if (container != null)
				{
					entry.IsInEditor = !container.mIsVisible;
					position = container.mPosition;
				}
			}

			entry.ItemPosition = position;

			if (position < 0)
			{ // Add at the end
				Tiles.Add(entry);
			}
			else
			{
				bool added = false;
				for (int i = 0; i < Tiles.Count; i++)
				{ // Check where the item should be inserted (to preserver )
					// Tiles with a negative position stay at the end, after all positioned tiles.
					if (position < Tiles[i].ItemPosition || Tiles[i].ItemPosition < 0)
					{
						Tiles.Insert(i, entry);
						added = true;
						break;
					}
				}
				if (!added)
					Tiles.Add(entry);
			}
		}

		/// <summary>
		/// Replaces the saved layout of the active user and product with the current tiles, then
		/// rereads it into _storedList.
		/// </summary>
		private async void SaveTiles()
		{
			var items = await _dataBase.ReadTable<DashboardItem>();
			items = items.Where(item => item.mUserId == _userManager.ActiveUser.mId
					&& item.mProductId == _userManager.ActiveUser.mProductSecondApiId).ToList();
			await _dataBase.Remove(items);

			items = new List<DashboardItem>();
			foreach (var t in Tiles)
			{
				// Each tile's ItemPosition is saved, not its index in Tiles; the visibility flag
				// is the inverse of IsInEditor.
				DashboardItem container = new DashboardItem
				{
					mUserId = _userManager.ActiveUser.mId,
					mProductId = _userManager.ActiveUser.mProductSecondApiId,
					mItemTitle = t.ItemID,
					mIsVisible = !t.IsInEditor,
					mPosition = t.ItemPosition
				};
				items.Add(container);
			}
			await _dataBase.SaveNewInTable(items);

			_storedList = new List<DashboardItem>();
			var storedList = await _dataBase.ReadTable<DashboardItem>();

			_storedList.AddRange(storedList
				.Where(item => item.mUserId == _userManager.ActiveUser.mId
						&& item.mProductId == _userManager.ActiveUser.mProductSecondApiId));
		}

		/// <summary>
		/// Builds the JSON body for the offers request: assents with status A, the number or null,
		/// the login type and a fixed segment.
		/// </summary>
		private string PrepareOdeRequest()
		{
			var odePostJson = new ApiOdePostJson();
			var assentsList = new List<string>();
			GetAssents rawAssents = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;
			if (rawAssents != null && rawAssents.ApiDataError.ErrorCode == 0 && rawAssents.AssentList != null)
			{
				foreach (var assent in rawAssents.AssentList)
				{
					if (assent.assentStatus == GetAssents.ASSENT_STATUS_A)
					{
						assentsList.Add(assent.assentId);
					}
				}
			}
			odePostJson.assents = assentsList.ToArray();
			odePostJson.msisdn = string.IsNullOrWhiteSpace(LastUsedProduct.mSecondApiId) ? null : LastUsedProduct.mSecondApiId;
			// 2 for a login without password, 1 for any other login type.
			odePostJson.isLogged = _userManager.ActiveUser.mLoginType == LoginType.WithoutPassword ? 2 : 1;
			odePostJson.segment = "B2C";
			return JsonConvert.SerializeObject(odePostJson);
		}

		/// <summary>
		/// Check if user logged as B2B.
		/// </summary>
		/// <returns><c>true</c>, if b2 b was ised, <c>false</c> otherwise.</returns>
		private bool IsB2B()
		{
			// True only when contract data is usable and the customer's segment is biz; missing
			// data gives false.
			GetContractData contractApi = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
			if (contractApi != null)
			{
				if (contractApi.ApiDataError.ErrorCode == 0 || contractApi.ApiDataError.CachedData)
				{
					if (contractApi.Customer != null && contractApi.Customer.segment == customerSegment.biz)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Gets contract end date
		/// </summary>
		/// <returns>Contract end date, or DateTime.MinValue when unknown</returns>
		private DateTime ContracEndDate()
		{
			// A -1 error is queued as pending, but the date is still read from the response.
			GetContractData contractApi = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
			if (contractApi != null)
			{
				if (contractApi.ApiDataError.ErrorCode == 0 || contractApi.ApiDataError.CachedData)
				{
					if (contractApi?.ApiDataError?.ErrorCode == -1)
					{
						AddPendingError(contractApi);
					}

					string endDate = contractApi.GetLoyaltyEndDate;
					if (!string.IsNullOrEmpty(endDate))
					{
						return Convert.ToDateTime(endDate);
					}
				}
			}
			// MinValue marks an unknown date; LoadOffers checks Year != 1 for it.
			return DateTime.MinValue;
		}

		/// <summary>
		/// Adds offer end date to calendar
		/// </summary>
		/// <returns>void</returns>
		private async void AddEvent(AppObjectOfferProduct offer, DateTime endDate)
		{
			// Skips offers whose end date is more than DAYS_OFFER_READY days away.
			if ((endDate.Date - DateTime.Now.Date).TotalDays > GlobalSettings.DAYS_OFFER_READY)
			{
				return;
			}

			// Remove previous entries for which endTime is different. Check if the offer is already there
			List<OffersInCalendar> offersInCalendarList = await _dataBase.ReadTable<OffersInCalendar>();
			// Returns when this offer is already saved for the same date. Entries for other dates
			// are removed with their calendar events.
			foreach (var offer2 in offersInCalendarList)
			{
				if (offer2.OfferId == offer.OfferId && endDate == offer2.ContractDate)
				{
					return; // Already there, do not proceed
				}
				else if (endDate != offer2.ContractDate)
				{
					// Require changing to the next calendar event (delete this one and insert new)
					DependencyService.Get<ICalendarAlarmUtil>()?.DeleteEvent(offer2.EventId);
					await _dataBase.Remove(offer2);
				}
			}

			List<AppObjectOfferProduct> offersInDatabaseList = await _dataBase.ReadTable<AppObjectOfferProduct>();
			bool versionInDatabase = false;
			foreach (var offer3 in offersInDatabaseList)
			{
				if (offer3.OfferId == offer.OfferId)
				{
					versionInDatabase = true;
				}
			}

			// The offer is updated when a row with its id exists, otherwise saved as new, with
			// IsInCalendar set.
			offer.IsInCalendar = true;
			// Either update offer
			if (versionInDatabase)
			{
				await _dataBase.SaveChangesInTable(offer);
			}
			else
			{ // Or save new
				await _dataBase.SaveNewInTable(offer);
			}

			// The deep link value is the encrypted account id, product id and offer id joined by
			// semicolons.
			var data = CryptographyExtensions.EncryptString(_userManager.ActiveUser.CurrentUserAccId + ";" + _userManager.ActiveUser.mProductSecondApiId + ";" + offer.OfferId.ToString());
			var deepLink = "pl.dravarix://mobile/offer?value=" + data;

			var inCal = new OffersInCalendar
			{
				OfferId = offer.OfferId,
				ContractDate = endDate
			};
			// The event runs from tomorrow to the end date; its id is saved with the row so
			// DeleteOffertFromCalendar can remove it.
			DependencyService.Get<ICalendarAlarmUtil>()?.AddEvent(DateTime.Now.AddDays(1), endDate, deepLink, offer.OfferName, "", true);
			inCal.EventId = DependencyService.Get<ICalendarAlarmUtil>()?.EventId;
			// Alarm added - Insert row in the DB
			await _dataBase.SaveNewInTable(inCal);
		}

		/// <summary>
		/// Deletes a searched (by offer) offert from calendar
		/// </summary>
		/// <returns>void</returns>
		private async void DeleteOffertFromCalendar(OffersInCalendar offerInCalendar)
		{
			// Removes the calendar event and its row, then clears IsInCalendar on stored offers
			// with the same id.
			DependencyService.Get<ICalendarAlarmUtil>()?.DeleteEvent(offerInCalendar.EventId);
			await _dataBase.Remove(offerInCalendar);

			List<AppObjectOfferProduct> offersInDatabaseList = await _dataBase.ReadTable<AppObjectOfferProduct>();
			foreach (var item in offersInDatabaseList)
			{
				if (item.OfferId == offerInCalendar.OfferId)
				{
					item.IsInCalendar = false;
					await _dataBase.SaveChangesInTable(item);
				}
			}
		}

		/// <summary>
		/// Sets on Api error.
		/// </summary>
		/// <param name="baseObject">Base object.</param>
		private void AddPendingError(ApiBaseObject baseObject)
		{
			// Sets IsPendingError even when an error of this API type is already listed; then only
			// the first error per type is kept.
			IsPendingError = true;
			if (_pendingErrors.FirstOrDefault(x => x.GetApiType() == baseObject.GetApiType()) == null)
			{
				_pendingErrors.Add(baseObject);
			}
		}
		/// <summary>
		/// Maps a failed or missing response to an error tile or state. Position -1 appends the
		/// tile.
		/// </summary>
		private void ProcessErrorItem(ApiBaseObject baseObject, string title, int position = -1)
		{
			// A missing response or cached data gives a no-connection tile without a pending
			// error.
			if (baseObject == null || (baseObject.ApiDataError != null && baseObject.ApiDataError.CachedData))
			{
				AddErrorDashItem(title, Str.vCPFNoConnectionsTitle.Value(), null, position);
			}
			else
			{
				if (baseObject?.ApiDataError != null)
				{
					// Blackout clears pending errors and opens the blackout page; no tile is
					// added.
					if (baseObject.ApiDataError.ErrorCode == ApiError.BlackOutCode)
					{
						_pendingErrors.Clear();
						IsPendingError = false;
						GoToBlackoutPage(baseObject.ApiDataError.ErrorDescription);
					}
					else if (baseObject.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE || baseObject.IsBlocked())
					{
						// Blocked accounts are queued and get a tile whose tap shows the error.
						AddPendingError(baseObject);
						AddErrorDashItem(title, Str.vAccountCodeDashTile.Value(), new Command(() =>
						{
							ShowError(baseObject);
						}), position);
					}
					else if (baseObject.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE)
					{
						// A bad or required account code gets a tile that reopens the account code
						// question.
						AddPendingError(baseObject);
						AddErrorDashItem(title, Str.vAccountCodeDashTile.Value(), new Command(() =>
						{
							ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
						}), position);
					}
					else if (baseObject.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED)
					{
						AddPendingError(baseObject);
						AddErrorDashItem(title, Str.vAccountCodeDashTile.Value(), new Command(() =>
						{
							ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
						}), position);
					}
					else if (baseObject.ApiDataError.ErrorCode == -1)
					{
						// -1 and -403 are queued and shown as no-connection tiles.
						AddPendingError(baseObject);
						AddErrorDashItem(title, Str.vCPFNoConnectionsTitle.Value(), null, position);
					}
					else if (baseObject.ApiDataError.ErrorCode == -403)
					{
						AddPendingError(baseObject);
						AddErrorDashItem(title, Str.vCPFNoConnectionsTitle.Value(), null, position);
					}
					else if (baseObject.ApiDataError.ErrorCode == ApiErrorCodes.ERROR_AUTOLOG_30 || baseObject.ApiDataError.ErrorCode == ApiErrorCodes.ERROR_AUTOLOG_31)
					{
						// Auto-login errors add a tile whose tap shows the auto-login account
						// tile; nothing is queued.
						AddErrorDashItem(title, Str.vAccountLoginDashTile.Value(), new Command(() =>
						{
							AutoLogAccountTileVisibility = true;
						}), position);
					}
					else if (baseObject.ApiDataError.ErrorCode == 403)
					{
						// 403 only shows the auto-login account tile: no dash tile, no pending
						// error.
						AutoLogAccountTileVisibility = true;
					}
					else
					{
						// Any other code gives a no-connection tile and is queued.
						AddErrorDashItem(title, Str.vCPFNoConnectionsTitle.Value(), null, position);
						AddPendingError(baseObject);
					}
				}
			}
		}

		private void AddErrorDashItem(string labelTop, string labelBottom, ICommand command = null, int position = -1)
		{
			// Error tiles use the title as ItemID, so saved layout rows apply by title.
			SquareEntry entry = new SquareEntry()
			{
				Type = TileType.BigIconWithTextAndValue,
				Title = labelTop,
				LabelTop = labelTop,
				ValueTop = labelBottom,
				ThemedIconSource = "Ikona14",
				IconThemed = true,
				PopIcon = "Ikona14",
				PopIconThemed = true,
				PopTapVisible = false,
				PopTapCommand = command
			};
			entry.ItemID = entry.Title;
			AddTile(entry, position);
		}

		private void ShowPendingErrors()
		{
			// Reports pending errors after loading: -1 takes priority; otherwise the first queued
			// error decides.
			if (IsPendingError && _pendingErrors.Count != 0)
			{
				// Any -1 error shows the data error state, whatever the order.
				if (_pendingErrors.FirstOrDefault(x => x.ApiDataError.ErrorCode == -1) != null)
				{
					IsDataError = true;
					return;
				}
				var errorItem = _pendingErrors.First();
				// Blocked accounts show the blocked info, or a default text when it is empty.
				if (errorItem.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE || errorItem.IsBlocked())
				{
					string blockedInfo = string.Empty;
					if (errorItem.IsBlocked())
					{
						blockedInfo = errorItem.GetBlockedInfo();
					}
					if (string.IsNullOrEmpty(blockedInfo))
					{
						blockedInfo = Str.LoadErrorAccountCodeContentBlocked.Value();
					}

					ErrorTitle = Str.LoadErrorAccountCodeTitle.Value();
					ErrorContent = blockedInfo;
					IsStandardError = true;
				}
				else if (errorItem.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE)
				{ // Processes before
					// Set so the next OnAppearing keeps the tiles instead of reloading.
					IsFromAccountCodeTile = true;
					ShowError(errorItem, true);
				}
				else
				{
					IsDataError = true;
				}
			}
		}

		private void ClearErrors()
		{
			// Resets all error state and the pending list; RefreshMainData calls it once the
			// requests are built.
			IsDataError = false;
			IsStandardError = false;
			ErrorTitle = null;
			ErrorVisibility = false;
			ErrorContent = null;
			IsPendingError = false;
			_pendingErrors.Clear();
		}

		private async Task PayAllOnline(List<CoverPageDetail> coverPages)
		{
			// Pays only cover pages past their payment date; with none, an alert is shown.
			List<CoverPageDetail> coverPagesToBePaid = new List<CoverPageDetail>();
			if (coverPages != null)
			{
				// Ignore unpaied invoices without payment deadline date
				foreach (var cp in coverPages)
				{
					if (cp.mAfterPaymentDate)
					{
						coverPagesToBePaid.Add(cp);
					}
				}
			}


			if (coverPagesToBePaid.Any())
			{
				// Only cover pages that allow online payment contribute their numbers.
				List<string> barcodes = coverPagesToBePaid.Where(coverPageDetail => coverPageDetail.mOnlinePayment).Select(coverPageDetail => coverPageDetail.mNumber).ToList();

				// Example: past-due unpaid pages of 40.00 and 25.50 give 65.50; paid or zero
				// amounts are left out.
				decimal amount = coverPagesToBePaid?.Where(item => item.mOpenAmount > decimal.Zero && !item.mIsPaid).Sum(item => item.mOpenAmount) ?? decimal.Zero;

				await NavigationService.NavigateAsync<PaymentInvoicesCommonPage>(new InvoicesBundle(barcodes, amount));
			}
			else
			{ // No R2 invoices to pay
				await DisplayAlert(Str.NoInvoiceToPaid.Value());
			}
		}
	}
}
