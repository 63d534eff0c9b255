/*
 * Backs a service details page: it finds the current product in the loaded product data, requests
 * its description, parameters and prices, then fills the status icon, title, description, price
 * tile and read-only parameter list. It also builds one editor control per editable parameter and
 * puts them straight into the page's ParamPanel. Prepare must supply the product before
 * OnAppearing and RefreshData can look it up. The turn on, turn off and save commands go through
 * ServiceTappedHandler, which may ask the user to accept an agreement first.
 * ProductModificationOrder then reads and validates the panel's controls into _paramList and sends
 * one order. When an authorization code arrives, SetAccountCode resends the pending order, or
 * reloads the page if no operation has been chosen yet.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.Controls.ListPopUp;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Mob.Services;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;
using Command = Xamarin.Forms.Command;
using ContentView = Xamarin.Forms.ContentView;
using DatePicker = QuareLix.Controls.MODatePicker;
using Entry = Xamarin.Forms.Entry;
using Label = Xamarin.Forms.Label;
using Layout = Xamarin.Forms.Layout<Xamarin.Forms.View>;
using Style = Xamarin.Forms.Style;

namespace QuareLix.ViewModel.Mob.Services
{
    public class ServiceDetailsPageMobViewModel : BaseViewModel
    {
        /// <summary>
        /// Every possible state of validation this page can produce.
        /// </summary>
        public enum ParameterValidity
        {
            /// <summary>
            /// ValidateTextView returns ToShort, ToLong, Regex, Empty or Ok; ReadValue adds
            /// NotSelected for a mandatory drop-down with no choice. Callers only test for Ok,
            /// which lets the order be sent.
            /// </summary>
            ToShort,
            ToLong,
            Regex,
            Empty,
            NotSelected,
            Ok
        }

        #region Default field

        /// <summary>
        /// Contains info about a product
        /// </summary>
        private GetProductData.Product _product;

        /// <summary>
        /// Casted for internal use page instance
        /// </summary>
        private ServiceDetailsPageMob _pageInstance;

        /// <summary>
        /// Indicate parameters panel visibility
        /// </summary>
        private bool _SDPParamPanelIsVisible;

        #endregion

        #region Commands

        /// <summary>
        /// Button onClick method
        /// </summary>
        public ICommand TurnOnServiceCommand { get; protected set; }

        /// <summary>
        /// Button onClick method
        /// </summary>
        public ICommand TurnOffServiceCommand { get; protected set; }

        /// <summary>
        /// Button onClick method
        /// </summary>
        public ICommand ModifyServiceCommand { get; protected set; }

        /// <summary>
        /// Cancel modifications command
        /// </summary>
        public ICommand CancelCommand { get; protected set; }

        /// <summary>
        /// Save modifications command
        /// </summary>
        public ICommand SaveChangesCommand { get; protected set; }

        #endregion

        #region Fields

        /// <summary>
        /// Represents UI progress bar state
        /// </summary>
        private bool _isModificationProgressVisible;

        /// <summary>
        /// Action button flags. CreateAccentTile only ever sets them to true, and a successful
        /// order sets all three back to false.
        /// </summary>
        private bool _isTurnOnVisible;
        private bool _isTurnOffVisible;
        private bool _isModifyVisible;

        /// <summary>
        /// Text values start empty rather than null, so bindings have a string to show before the
        /// first load finishes.
        /// </summary>
        private string _title = string.Empty;
        private string _description = string.Empty;
        private string _currentStatus = string.Empty;

        /// <summary>
        /// Replaced by a fresh tile at the start of each RefreshData and again by CreatePricesTile
        /// in ReloadData.
        /// </summary>
        private SecondTileElement _pricesTile = new SecondTileElement();

        private ObservableCollection<TileBase> _parametersReadOnlyItems = new ObservableCollection<TileBase>();

        /// <summary>
        /// Chooses between the read-only parameter list and the editors; Modify, Cancel, the nav
        /// bar button and CreateAccentTile all change it.
        /// </summary>
        private bool _parametersReadOnlyIsVisible;

        /// <summary>
        /// True while the user is editing parameters. Modify sets it, and Cancel, the nav bar
        /// button or a successful order clear it.
        /// </summary>
        private bool _isInSavingState;

        /// <summary>
        /// Wire-format parameters collected by ReadValue. Cleared at the start of each
        /// ProductModificationOrder and copied to an array when a new order is built.
        /// </summary>
        private readonly IList<parameters> _paramList = new List<parameters>();

        /// <summary>
        /// Operation name as a string (for example "m" for SaveChangesCommand), set on each tap and
        /// emptied after failed validation. SetAccountCode treats null as "no operation chosen yet"
        /// and reloads instead.
        /// </summary>
        string _lastOperation;

        /// <summary>
        /// Set to null on each tap so that a new order is built. After the API call it holds the
        /// returned order, so an authorization code can be added to it and the same order resent.
        /// </summary>
        private ProductModificationOrder _productModificationOrder;

        /// <summary>
        /// Assigned from the first agreement in the parameters data when any exist. Otherwise it
        /// keeps its earlier value, which PrepearAgreements still receives.
        /// </summary>
        Agreement _agreement;

        #endregion

        #region Ctor

        /// <summary>
        /// Starts with an empty Requests list so the first RefreshData builds the description,
        /// parameters and prices requests.
        /// </summary>
        public ServiceDetailsPageMobViewModel(ServiceDetailsPageMob serviceDetailsPage)
        {
            _pageInstance = serviceDetailsPage;
            Requests = new List<ApiBaseObject>();
            _defaultPageTag = GlobalSettings.SERVICES_TAG;

            // Every analytics call here reads _product.mName, so Prepare must have set a product
            // before these commands run.
            TurnOnServiceCommand = new Command(() =>
            {
                ServiceTappedHandler(operationStatusStatus.a);
                _analyticsService.TrackAction("Click", "Usługi", $"usługi.szczegóły.{_product.mName}.włącz");
            });

            TurnOffServiceCommand = new Command(() =>
            {
                ServiceTappedHandler(operationStatusStatus.d);
                _analyticsService.TrackAction("Click", "Usługi", $"usługi.szczegóły.{_product.mName}.wyłącz");
            });

            // Only switches to edit mode, showing the editors and hiding the read-only list.
            // Nothing is sent until SaveChangesCommand.
            ModifyServiceCommand = new Command(() =>
            {
                IsInSavingState = true;
                ParametersReadOnlyIsVisible = false;
            });

            // Leaves edit mode without resetting the editors. Their contents stay as typed until
            // the next load rebuilds ParamPanel.
            CancelCommand = new Command(() =>
            {
                IsInSavingState = false;
                ParametersReadOnlyIsVisible = true;
            });

            // Saving goes through the same agreement and order path as turning on or off, with
            // operation m.
            SaveChangesCommand = new Command(() =>
            {
                ServiceTappedHandler(operationStatusStatus.m);
                _analyticsService.TrackAction("Click", "Usługi", $"usługi.szczegóły.{_product.mName}.modyfikuj");
            });
        }
        #endregion

        /// <summary>
        /// The view model reaches into this page's ParamPanel directly, both to add editors in
        /// CreateAccentTile and to read them back in ReadValue.
        /// </summary>
        public ServiceDetailsPageMob CastedPageInstance => _pageInstance;

        /// <summary>
        /// Reflects visibility of UI panel with extra fields
        /// </summary>
        public bool SDPParamPanelIsVisible
        {
            // The panel reads as hidden while a modification is in progress, even when the stored
            // flag is true.
            get => _SDPParamPanelIsVisible && !IsModificationProgressVisible;
            set => SetProperty(ref _SDPParamPanelIsVisible, value);
        }

        /// <summary>
        /// Represents UI progress bar state
        /// </summary>
        public bool IsModificationProgressVisible
        {
            get => _isModificationProgressVisible;
            set
            {
                // SetProperty returns false when the value did not change. Only a real change
                // re-raises SDPParamPanelIsVisible, whose getter depends on this flag.
                if (!SetProperty(ref _isModificationProgressVisible, value)) return;
                OnPropertyChanged("SDPParamPanelIsVisible");
            }
        }

        public bool IsTurnOnVisible
        {
            get => _isTurnOnVisible;
            set => SetProperty(ref _isTurnOnVisible, value);
        }

        public bool IsTurnOffVisible
        {
            get => _isTurnOffVisible;
            set => SetProperty(ref _isTurnOffVisible, value);
        }

        public bool IsModifyVisible
        {
            get => _isModifyVisible;
            set => SetProperty(ref _isModifyVisible, value);
        }

        /// <summary>
        /// Represents UI icon visibility
        /// </summary>
        public string CurrentStatus
        {
            get => _currentStatus;
            set => SetProperty(ref _currentStatus, value);
        }

        /// <summary>
        /// Represents UI value
        /// </summary>
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// Represents UI value
        /// </summary>
        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public SecondTileElement PricesTile
        {
            get => _pricesTile;
            set => SetProperty(ref _pricesTile, value);
        }

        public ObservableCollection<TileBase> ParametersReadOnlyItems
        {
            get => _parametersReadOnlyItems;
            set => SetProperty(ref _parametersReadOnlyItems, value);
        }

        public bool ParametersReadOnlyIsVisible
        {
            get => _parametersReadOnlyIsVisible;
            set => SetProperty(ref _parametersReadOnlyIsVisible, value);
        }

        public bool IsInSavingState
        {
            get => _isInSavingState;
            set => SetProperty(ref _isInSavingState, value);
        }

        #region Overrides

        /// <summary>
        /// Called when a new model instance is requested within the navigation system.
        /// The default behaviour is to load given bundle params into model <see cref="NavigationBundle.GetUnderlyingBundle"/>
        /// Can be overloaded to process custom object received in bundle.
        /// </summary>
        /// <param name="bundle">Navigation bundle sent by source view model</param>
        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type leaves _product unchanged, null on first use, and OnAppearing
            // then skips loading.
            var productBundle = bundle as ProductBundle;
            if (productBundle == null) return;

            _product = productBundle.Product;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Coming back from the account code tile resets the flag, waits briefly and does not
            // reload. SetAccountCode handles the code itself.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                await Task.Delay(50);
                return;
            }

            // Back navigation keeps the page as it was, with no reload.
            if (IsBack) return;

            if (_product != null)
            {
                _analyticsService.TrackAction("Click", "Usługi", $"usługi.szczegóły.{_product.mName}");

                await RefreshData();
            }
        }

        /// <summary>
        /// Put actual api object for a current view into a connection buffer. Optionally request force reload.
        /// </summary>
        /// <param name="authInfo">Authorization code sent from the dialog.</param>
        /// <returns><see cref="Task"/></returns>
        public override async Task RefreshData(string authInfo = null)
        {
            // Shows progress and clears both tiles so stale prices and parameters are not shown
            // during the reload.
            ChangeViewProgressState(isInProgress: true);
            PricesTile = new SecondTileElement();
            ParametersReadOnlyItems = new ObservableCollection<TileBase>();

            var inputProductAPI = _apiInterface.LoadData(ApiDataTypes.M_GET_PRODUCT_DATA) as GetProductData;

            // Cached product data is accepted even when the call reported an error; otherwise the
            // error is shown and loading stops.
            if (inputProductAPI != null && (inputProductAPI.ApiDataError.ErrorCode == 0 || inputProductAPI.ApiDataError.CachedData))
            {
                // The product is looked up by id, package and type. A match replaces _product, so
                // later steps use its current status and operations.
                var foundProduct = inputProductAPI.FindProduct(_product.mId, _product.mPackageId, _product.mType);

                if (foundProduct != null)
                {
                    _product = foundProduct;

                    // Requests are built only once per view model instance. Later refreshes resend
                    // the same list, authorized if a code is given.
                    if (Requests.Count == 0)
                    {
                        string operation = null;
                        // Picks the operation the requests are made for. Status a with parameters
                        // gives "m", status a without them gives "d", and p or d give "a". Any
                        // other status leaves it null.
                        switch (_product.mCurrentStatus)
                        {
                            case productStatus.a:
                                operation = foundProduct.mWithParams.Equals(productWithParams.yes)
                                    ? operationStatusStatus.m.ToString()
                                    : operationStatusStatus.d.ToString();
                                break;
                            case productStatus.p:
                                operation = operationStatusStatus.a.ToString();
                                break;
                            case productStatus.d:
                                operation = operationStatusStatus.a.ToString();
                                break;
                        }

                        Requests.Add(new
                            GetDescription(LastUsedProduct.mSecondApiId, foundProduct.mId, foundProduct.mRequestType,
                                operation, foundProduct.mPackageId));

                        // Drops the stored parameters result for this session before deciding
                        // whether new parameters are requested.
                        _apiInterface.RemoveDataForCurrentSession(ApiDataTypes.M_GET_PARAMETERS);

                        // Parameters are requested only for products flagged with parameters, so
                        // CreateAccentTile can find no parameters data for the others.
                        if (foundProduct.mWithParams.Equals(productWithParams.yes))
                        {
                            Requests.Add(new
                                GetParameters(LastUsedProduct.mSecondApiId, _product.mId, _product.mPackageId,
                                    foundProduct.mRequestType, operation));
                        }

                        Requests.Add(new
                            GetPrices(LastUsedProduct.mSecondApiId, foundProduct.mId, _product.mPackageId,
                                foundProduct.mRequestType, operation));
                    }

                    // A code from SetAccountCode is applied to every request before they are sent
                    // again.
                    if (authInfo != null)
                    {
                        foreach (var request in Requests) request.Authorize(authInfo);
                    }

                    // The returned requests replace the list, and ReloadData then reads their
                    // results back through LoadData.
                    Requests = await _apiInterface.GetData(Requests);
                    await ReloadData();
                }
                else
                {
                    // Product no longer present: an information dialog is shown and progress
                    // stopped, and the page content is not rebuilt.
                    ShowError(WordingExtension.Value(Str.PAGE_SERVICEDETAILS_NO_SERVICE_CONTENT), WordingExtension.Value(Str.INFORMATION_TITLE));
                    ChangeViewProgressState(isInProgress: false);
                }
            }
            else
            {
                ShowError(inputProductAPI, false, ApiDataTypes.M_GET_PRODUCT_DATA);
                ChangeViewProgressState(isInProgress: false);
            }
        }

        /// <summary>
        /// Use dirty loaded api objects to fill a ui.
        /// </summary>
        /// <returns></returns>
        public override async Task ReloadData()
        {
            // The awaited task is already complete, so the rest of the method runs synchronously.
            await Task.FromResult(false);
            Title = _product.mName.FirstLetterToUpper();

            CreateAccentTile();

            // Description is updated only for a successful result with text, after stripping HTML.
            // Otherwise the previous text stays.
            var description = _apiInterface.LoadData(ApiDataTypes.M_GET_DESCRIPTION) as GetDescription;

            if (description?.ApiDataError.ErrorCode == 0 && description.Description != null)
                Description = description.Description.StripHTML().FirstLetterToUpper();

            PricesTile = CreatePricesTile();
            ShowError(description, true);
            ChangeViewProgressState(false);
        }

        internal override async Task OnNavBarButtonPressed()
        {
            // In edit mode the nav bar button acts like Cancel; only outside edit mode does it
            // navigate back.
            if (IsInSavingState)
            {
                IsInSavingState = false;
                ParametersReadOnlyIsVisible = true;
            }
            else
            {
                await GoBack();
            }
        }

        #endregion

        #region Tile creation

        /// <summary>
        /// Returns an empty tile when prices are missing or failed. Otherwise there is one entry
        /// per price, for example gross amount 9.99 showing as "9.99 " followed by the PlnLabel
        /// text.
        /// </summary>
        private SecondTileElement CreatePricesTile()
        {
            var createdTile = new SecondTileElement();

            var inputData = _apiInterface.LoadData(ApiDataTypes.M_GET_PRICES) as GetPrices;

            if (inputData != null && inputData.ApiDataError.ErrorCode == 0 && inputData.Prices != null)
            {
                createdTile = new SecondTileElement(WordingExtension.Value(Str.ServicePriceTitle), string.Empty);
                foreach (var price in inputData.Prices)
                {
                    createdTile.Entries.Add(new TileBase(price.description.FirstLetterToUpper(), price.grossAmount + " " + WordingExtension.Value(Str.PlnLabel), ""));
                }
            }

            return createdTile;
        }

        private void CreateAccentTile()
        {
            // Sets the status icon resource name; every status other than a and d, including p,
            // gets the waiting icon.
            switch (_product.mCurrentStatus)
            {
                case productStatus.a:
                    CurrentStatus = "ikona_uslga_wlaczona";// metoda zostawi ikonę usługi aktywnej
                    break;
                case productStatus.d:
                    CurrentStatus = "ikona_uslga_wylaczaona";// metoda zostawi ikonę usługi dezaktywna
                    break;
                default:
                    CurrentStatus = "ikona_uslga_czeka";// metoda zostawi ikonę usługi oczekująca
                    break;
            }


            // The read-only list and the editors in ParamPanel are rebuilt from scratch on each
            // load.
            ParametersReadOnlyItems = new ObservableCollection<TileBase>();
            // ParamPanel must be emptied here because ReadValue later reads every control it
            // contains, and old editors would be sent too.
            CastedPageInstance.ParamPanel.Children.Clear();

            // Parameters are shown only for products that offer at least one operation.
            if (_product.mAvailableOperation != null && _product.mAvailableOperation.Any())
            {
                var inputParameters = _apiInterface.LoadData(ApiDataTypes.M_GET_PARAMETERS) as GetParameters;

                if (inputParameters != null)
                {
                    // Cached parameters are used even when the last call reported an error.
                    if (inputParameters.ApiDataError.ErrorCode == 0 ||
                        inputParameters.ApiDataError.CachedData)
                    {
                        if (inputParameters.Parameters != null && inputParameters.Parameters.Any())
                        {
                            var list = new List<TileBase>();

                            // Each parameter always gets a read-only tile, showing
                            // ServiceNoParamValue when it has no value. A label and editor are
                            // added only when CreateElement supports its type.
                            foreach (var parameter in inputParameters.Parameters)
                            {
                                list.Add(new TileBase(parameter.mParamDisplayableName.FirstLetterToUpper(), string.IsNullOrEmpty(parameter.mCurrentValue)
                                    ? WordingExtension.Value(Str.ServiceNoParamValue) : parameter.mCurrentValue, ""));

                                var element = CreateElement(parameter);

                                if (element == null) continue;

                                CastedPageInstance.ParamPanel.Children.Add(CreateLabel(parameter.mParamDisplayableName.FirstLetterToUpper()));
                                CastedPageInstance.ParamPanel.Children.Add(element);
                            }

                            ParametersReadOnlyItems = new ObservableCollection<TileBase>(list);
                            // The panel is shown whenever at least one parameter came back, even
                            // if none of them produced an editor.
                            SDPParamPanelIsVisible = true;

                            // For status d the read-only list starts hidden; for any other status
                            // it starts visible.
                            if (_product.mCurrentStatus == productStatus.d)
                                ParametersReadOnlyIsVisible = false;
                            else
                                ParametersReadOnlyIsVisible = true;
                        }
                        else
                            SDPParamPanelIsVisible = false;
                    }
                }

                ShowError(inputParameters);
            }

            // Modify is offered only when ParamPanel has editors, so an m operation on a product
            // with no editable parameters shows no button.
            if (_product.mAvailableOperation != null && _product.mAvailableOperation.Any())
            {
                foreach (var operationState in _product.mAvailableOperation)
                {
                    switch (operationState)
                    {
                        case operationStatusStatus.a:
                            IsTurnOnVisible = true;
                            break;

                        case operationStatusStatus.d:
                            IsTurnOffVisible = true;
                            break;

                        case operationStatusStatus.m:
                            if (CastedPageInstance.ParamPanel.Children.Any())
                                IsModifyVisible = true;
                            break;
                    }
                }
            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Maps a parameter type to its editor. MAC_ADDRESS reuses the text box, MONEY the numeric
        /// box and DATETIME a time-plus-date stack. Any other type returns null and gets only its
        /// read-only tile.
        /// </summary>
        public Xamarin.Forms.View CreateElement(Parameter param)
        {
            var text = param.mCurrentValue;

            switch (param.mParamType)
            {
                case ParameterType.MSISDN:
                    return CreateMsisdn(text, param);
                case ParameterType.TEXT:
                    return CreateTextBox(text, param);
                case ParameterType.INTEGER:
                    return CreateIntegerBox(text, param);
                case ParameterType.MAC_ADDRESS:
                    return CreateTextBox(text, param);
                case ParameterType.MONEY:
                    return CreateIntegerBox(text, param);
                case ParameterType.DATE:
                    return CreateDatePicker(param);
                case ParameterType.DATETIME:
                    return CreateTimePicker(param);
                case ParameterType.RANGE:
                    return CreateSlider(param);
                case ParameterType.VALUE:
                    return CreateMenuFlayout(param);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Stores the operation and clears any earlier order before sending. If the loaded
        /// parameters data carries agreements, only the first one is shown for approval; otherwise
        /// the order goes out at once.
        /// </summary>
        public async void ServiceTappedHandler(operationStatusStatus sender)
        {
            _lastOperation = sender.ToString();
            _productModificationOrder = null;

            var inputParameters = _apiInterface.LoadData(ApiDataTypes.M_GET_PARAMETERS) as GetParameters;

            if (inputParameters != null && inputParameters.Agreements != null && inputParameters.Agreements.Any())
            {
                _agreement = inputParameters.Agreements[0];
                ShowAgreementsPopup(_agreement, sender);
            }
            else
            {
                await ModifyProductAsync(sender);
            }
        }

        /// <summary>
        /// Sends _lastOperation, the value stored at tap time, rather than the sender argument.
        /// </summary>
        private async Task ModifyProductAsync(operationStatusStatus sender)
        {
            await ProductModificationOrder(_lastOperation);
        }

        private async void ShowAgreementsPopup(Agreement agreement, operationStatusStatus sender)
        {
            // With a link, a third button lets the user open the agreement text before deciding.
            // The three-button dialog runs its second action from the first (Yes) button.
            if (agreement.AgreementLink != null)
            {
                await DisplayAlertThreeButtons(agreement.AgreementDescription, WordingExtension.Value(Str.Yes), WordingExtension.Value(Str.No),
                null, async () =>
                {
                    await ModifyProductAsync(sender);
                },
                () =>
                {
                    ShowRedirectPopup(agreement.AgreementLink.agreementUrl);
                }, null, null, null, agreement.AgreementLink.agreementUrlName);
            }
            else
            {
                // Without a link only Yes carries an action, so the order is sent only from Yes;
                // No is given no action.
                await DisplayAlertTwoButtons(agreement.AgreementDescription, WordingExtension.Value(Str.Yes), WordingExtension.Value(Str.No),
                async () =>
                {
                    await ModifyProductAsync(sender);
                }, null);
            }
        }

        private async void ShowRedirectPopup(string url)
        {
            // The ODPGoToLink text is filled with the URL, and Yes opens that URL with
            // Device.OpenUri.
            await DisplayAlertTwoButtons(string.Format(WordingExtension.Value(Str.ODPGoToLink), url),
            WordingExtension.Value(Str.Yes), WordingExtension.Value(Str.No),
            () =>
            {
                Device.OpenUri(new Uri(url));
            }, null);
        }

        /// <summary>
        /// Validates and reads the editors, builds or reuses the order, sends it, and on success
        /// refreshes cached data and locks the page into a waiting state. On any API error
        /// HandlError decides what the user sees.
        /// </summary>
        private async Task ProductModificationOrder(string status, string authInfo = null)
        {
            IsModificationProgressVisible = true;
            // Emptied so that a repeated attempt does not send parameters from the previous one.
            _paramList.Clear();

            var paramReadingResult = ParameterValidity.Ok;

            // The d operation skips reading the panel, so it sends an empty parameter list and
            // does no validation.
            if (status != operationStatusStatus.d.ToString())
                paramReadingResult = await ReadValue(CastedPageInstance.ParamPanel);

            if (paramReadingResult == ParameterValidity.Ok)
            {
                // A new order is built once per tap. On an authorization retry the returned order
                // is reused with the code added, and its parameters are not read again.
                if (_productModificationOrder == null)
                {
                    _productModificationOrder = new ProductModificationOrder
                        (LastUsedProduct.mSecondApiId,
                        _product,
                        status,
                        _paramList.ToArray(),
                        PrepearAgreements(_agreement));
                }
                else if (authInfo != null) _productModificationOrder.Authorize(authInfo);

                var returnedFromApi = await _apiInterface.GetData(_productModificationOrder);
                // The stored order becomes the object returned by the API, which is what carries
                // the error code checked below.
                _productModificationOrder = returnedFromApi as ProductModificationOrder;
                var inputData = _productModificationOrder;
                switch (inputData.ApiDataError.ErrorCode)
                {
                    case 0:
                        {
                            _analyticsService.TrackAction("Click", "Usługi", $"usługi.szczegóły.{_product.mName}.{"success"}");
                            // Dashboard and product caches are invalidated, and the change time is
                            // saved in the round-trip "O" format, before both are fetched again.
                            await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_DASHBOARD_DATA, ApiDataTypes.M_GET_PRODUCT_DATA);
                            
                            var format = "O";
                            MOSetting.TimestampChangeServicesStatus.Save(DateTime.Now.ToString(format));

                            var dashboard = _apiInterface.LoadData(ApiDataTypes.M_GET_DASHBOARD_DATA) as GetDashboardData;
                            // Dashboard data is refetched only if it can still be loaded, while
                            // product data is always requested. The flag then asks for the account
                            // balance to be refreshed.
                            if (dashboard != null)
                                await _apiInterface.GetData(dashboard);
                            await _apiInterface.GetData(_apiInterface.LoadData(ApiDataTypes.M_GET_PRODUCT_DATA) as GetProductData);
                            MOSetting.RefreshAccountBalance.Save(true);

                            // After success the page shows the waiting icon with every action
                            // button and the editors hidden, until a later load shows the new
                            // state.
                            SDPParamPanelIsVisible = false;
                            CurrentStatus = "ikona_uslga_czeka";
                            ParametersReadOnlyIsVisible = true;
                            IsInSavingState = false;
                            IsTurnOnVisible = false;
                            IsModifyVisible = false;
                            IsTurnOffVisible = false;
                            // Status "a" shows ServiceASuccess, "d" shows ServiceDSuccess, and
                            // anything else, including "m", shows ServiceMSuccess.
                            ShowSnackBar((status.Equals(operationStatusStatus.a.ToString())) ? WordingExtension.Value(Str.ServiceASuccess) : (status.Equals(operationStatusStatus.d.ToString()) ? WordingExtension.Value(Str.ServiceDSuccess) : WordingExtension.Value(Str.ServiceMSuccess)));
                            break;
                        }
                    default:
                        {
                            HandlError(_productModificationOrder);
                            break;
                        }
                }
                IsModificationProgressVisible = false;
            }
            else
            {
                // Validation failed and ReadValue has already shown the alert. Only the progress
                // bar is hidden and the stored operation emptied.
                IsModificationProgressVisible = false;
                _lastOperation = string.Empty;
            }
        }

        /// <summary>
        /// Logs the error description to analytics, then chooses the message. Authorization errors
        /// go to ShowError, autolog and bad-parameter codes get fixed texts, and any other code
        /// shows the API's own description.
        /// </summary>
        private void HandlError(ApiBaseObject apiBaseObject)
        {
            _analyticsService.TrackAction("Click", "Usługi", $"usługi.szczegóły.{_product.mName}.{"error." + apiBaseObject.ApiDataError.ErrorDescription}");

            switch (apiBaseObject.ApiDataError.ErrorCode)
            {
                case ApiErrorCodes.AUTH_CODE_REQUIRED:
                case ApiErrorCodes.AUTH_BAD_CODE:
                case ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE:
                    ShowError(apiBaseObject, true);
                    break;
                case ApiErrorCodes.ERROR_AUTOLOG_30:
                case ApiErrorCodes.ERROR_AUTOLOG_31:
                    ShowSnackBar(WordingExtension.Value(Str.ServiceDetailsAutoLogInfo));
                    break;
                case ApiErrorCodes.SERVICE_BAD_PARAM:
                    ShowSnackBar(WordingExtension.Value(Str.ServiceValidationError));
                    break;
                default:
                    ShowSnackBar(apiBaseObject.ApiDataError.ErrorDescription);
                    break;
            }
        }

        /// <summary>
        /// Turns the stored agreement into a one-element wire array with value yes, or null when
        /// there is no agreement to send.
        /// </summary>
        private agreements[] PrepearAgreements(Agreement agreement)
        {
            if (agreement != null)
            {
                var createdAgreement = new agreements();
                createdAgreement.agreementId = agreement.AgreementId;
                createdAgreement.agreementValue = agreementsAgreementValue.yes;
                return new agreements[1] { createdAgreement };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Hides the code tile. With an operation stored, the pending order is resent with the
        /// code; otherwise the page's requests are refreshed with it.
        /// </summary>
        public override async Task SetAccountCode(string code)
        {
            await Task.FromResult(false);
            AccountCodeTileVisibility = false;
            if (_lastOperation != null)
            {
                await ProductModificationOrder(_lastOperation, code);
            }
            else
            {
                await RefreshData(code);
            }
        }
        #endregion

        #region ComponentCreators

        /// <summary>
        /// Labels share the offer style with a 16-unit bottom gap; null text leaves the label's
        /// default text.
        /// </summary>
        private static Label CreateLabel(string text)
        {
            var label = new Label
            {
                Style = Common.GetResources<Style>("OfferLabelNormalStyle"),
                LineBreakMode = LineBreakMode.WordWrap,
                Margin = new Thickness(0, 0, 0, 16),
                FontSize = 14
            };

            if (text != null) label.Text = text;

            return label;
        }

        /// <summary>
        /// The Parameter is stored as BindingContext, which is how ReadValue and ReadTextBoxValue
        /// later find the parameter a control belongs to. Read-only parameters get a disabled box.
        /// </summary>
        private MOTextInput CreateTextBox(string text, Parameter parameter, Keyboard keyboard = null)
        {
            var entry = new MOTextInput
            {
                BindingContext = parameter,
                IsEnabled = !parameter.mIsReadOnly,
                HintText = parameter.mParamDisplayableName,
                Text = string.Empty,
                Keyboard = keyboard ?? Keyboard.Text,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0, 16),
            };
            if (text != null) entry.Text = text;

            return entry;
        }

        /// <summary>
        /// Phone-number parameters use the contact chooser with a telephone keyboard. ReadValue
        /// reads its inner TextField rather than the chooser itself.
        /// </summary>
        private MOContactChooser CreateMsisdn(string text, Parameter parameter)
        {
            var entry = new MOContactChooser
            {

                BindingContext = parameter,
                IsEnabled = !parameter.mIsReadOnly,
                HintText = parameter.mParamDisplayableName,
                Text = string.Empty,
                Keyboard = Keyboard.Telephone,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0, 16)
            };

            if (text != null) entry.Text = text;

            return entry;
        }

        /// <summary>
        /// Only the keyboard differs from a text box; nothing here checks that the text is numeric.
        /// </summary>
        private MOTextInput CreateIntegerBox(string text, Parameter parameter)
        {
            return CreateTextBox(text, parameter, Keyboard.Numeric);
        }

        /// <summary>
        /// Range and step come from the first values entry only. With an empty values list the
        /// slider keeps its defaults and stays enabled.
        /// </summary>
        private static MOSlider CreateSlider(Parameter parameter)
        {
            var slider = new MOSlider
            {

                Margin = new Thickness(0, 0, 0, 16),
                BindingContext = parameter,
            };

            if (parameter.mParamValuesList.Any())
            {
                var val = parameter.mParamValuesList[0];

                slider.Maximum = val.mRangeMaxValue;
                slider.Minimum = val.mRangeMinValue;
                // The default from mValue is applied first and the current value overrides it. For
                // example, range 0 to 100 with mValue "50" and current value "70" ends at 70.
                if (!string.IsNullOrEmpty(val.mValue)) slider.Value = Convert.ToDouble(val.mValue);
                slider.Step = val.mRangeStep;

                if (parameter.mCurrentValue != null && !string.Empty.Equals(parameter.mCurrentValue))
                {
                    slider.Value = Convert.ToDouble(parameter.mCurrentValue);
                }
                slider.IsEnabled = !parameter.mIsReadOnly;
            }

            return slider;
        }

        /// <summary>
        /// Parsing as DateTimeOffset and taking its Ticks keeps the clock time written in the
        /// string and drops the offset.
        /// </summary>
        private static DatePicker CreateDatePicker(Parameter parameter)
        {
            var createdPIcker = new DatePicker
            {
                Margin = new Thickness(0, 0, 0, 16),

                IsEnabled = !parameter.mIsReadOnly,
                BindingContext = parameter
            };
            if (!string.IsNullOrEmpty(parameter.mCurrentValue))
                createdPIcker.Date = new DateTime(
                    DateTimeOffset.Parse((parameter.mCurrentValue)).Ticks);

            return createdPIcker;
        }

        /// <summary>
        /// Date-time parameter, split into a time picker followed by a date picker for the same
        /// parameter. The time picker's reading sends both as one value.
        /// </summary>
        private static StackLayout CreateTimePicker(Parameter parameter)
        {
            var createdStackLayout = new StackLayout { VerticalOptions = LayoutOptions.Start, Margin = new Thickness(0, 0, 0, 16) };
            var createdTimePicker = new Controls.MOTimePicker

            {

                Margin = new Thickness(0, 0, 0, 16),
                IsEnabled = !parameter.mIsReadOnly,
                BindingContext = parameter
            };

            if (!string.IsNullOrEmpty(parameter.mCurrentValue))
            {
                // The current value must match "yyyy-MM-dd HH:mm:ss" exactly or ParseExact throws;
                // only its hour, minute and second go into the time picker.
                var date = DateTime.ParseExact(parameter.mCurrentValue, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                createdTimePicker.Time = new TimeSpan(date.Hour, date.Minute, date.Second);
            }

            // The date part comes from the same parameter through CreateDatePicker. Its margin is
            // zeroed because the surrounding stack already has the bottom gap.
            var datePicker = CreateDatePicker(parameter);
            datePicker.Margin = new Thickness(0, 0, 0, 0);

            createdStackLayout.Children.Add(createdTimePicker);
            createdStackLayout.Children.Add(datePicker);

            return createdStackLayout;
        }

        /// <summary>
        /// Options show mName, falling back to mValue when the name is null. Picking one stores its
        /// text, marks it selected and switches to the primary colour; ReadComboboxValue later maps
        /// the name back to its value.
        /// </summary>
        private FakeDropDown CreateMenuFlayout(Parameter parameter)
        {
            var list = new ObservableCollection<string>(parameter.mParamValuesList.Select(paramValuese =>
            {
                return paramValuese.mName ?? paramValuese.mValue;
            }).ToList());

            var createdComboBox = CreateBaseComboBox();
            var bindingContex = new FakeDropdownWithParamBindingContext()
            {
                FakeDropParameter = parameter,
                DisplayBottomLine = true
            };

            async void OnDisplayDropDown()
            {
                var popUp = new ListPopUp();

                popUp.Init(parameter.mParamDisplayableName.FirstLetterToUpper(), list, (v) => v, (i, v) =>
                {
                    bindingContex.Text = list[i];
                    bindingContex.IsSelected = true;
                    bindingContex.TextColor = Common.GetResources<Color>("ColorThemePrimary");
                }, this);

                await NavigationService.PushPopupAsync(popUp);
            }

            var fakeDropCommand = new Command(OnDisplayDropDown);

            // A current value is shown as already selected. Otherwise the parameter name acts as
            // an unselected placeholder in the secondary colour, which a mandatory check in
            // ReadValue rejects.
            if (parameter.mCurrentValue != null && !string.Empty.Equals(parameter.mCurrentValue))
            {
                bindingContex.Text = parameter.mCurrentValue;
                bindingContex.IsSelected = true;
                bindingContex.TextColor = Common.GetResources<Color>("ColorThemePrimary");
            }
            else
            {
                bindingContex.Text = parameter.mParamDisplayableName.FirstLetterToUpper();
                bindingContex.IsSelected = false;
                bindingContex.TextColor = Common.GetResources<Color>("ColorThemeSecondary");
            }

            bindingContex.FakeDropCommand = fakeDropCommand;

            createdComboBox.BindingContext = bindingContex;
            createdComboBox.IsEnabled = !parameter.mIsReadOnly;
            createdComboBox.VerticalOptions = LayoutOptions.FillAndExpand;

            return createdComboBox;
        }

        private FakeDropDown CreateBaseComboBox()
        {
            return new FakeDropDown()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0, 16),
            };
        }
        #endregion

        #region UI reader
        /// <summary>
        /// Read values from panel.
        /// </summary>
        /// <param name="panel">Panel with user values.</param>
        private async Task<ParameterValidity> ReadValue(Layout panel)
        {
            // Walks ParamPanel's children in order and skips labels. Mandatory text fields and
            // drop-downs are validated, and the walk stops at the first failure after showing its
            // alert. Nested layouts, such as the time-and-date stack, are read recursively into
            // the same _paramList.
            foreach (var element in panel.Children)
            {
                if (element is MOTextInput)
                {
                    var textInput = element as MOTextInput;
                    var parameter = textInput.BindingContext as Parameter;
                    if (parameter != null)
                    {
                        if (parameter.mIsMandatory)
                        {
                            // Validation runs on trimmed text, so with a minimum length of 3, "
                            // ab " is checked as "ab" and gives ToShort.
                            var res = ValidateTextView(textInput.Text.Trim(), parameter.mParamValidationRules);
                            switch (res)
                            {
                                case ParameterValidity.Empty:
                                    await DisplayAlert(WordingExtension.Value(Str.ServiceValidationEmpty));
                                    return res;
                                case ParameterValidity.ToShort:
                                    await DisplayAlert(WordingExtension.Value(Str.ServiceValidationToShort));
                                    return res;
                                case ParameterValidity.ToLong:
                                    await DisplayAlert(WordingExtension.Value(Str.ServiceValidationToLong));
                                    return res;
                                case ParameterValidity.Regex:
                                    await DisplayAlert(WordingExtension.Value(Str.ServiceValidationRegex));
                                    return res;
                            }
                        }

                        // Optional text fields are added without validation, after their mandatory
                        // check passes or is skipped.
                        var param = ReadTextBoxValue(element);
                        if (param != null) _paramList.Add(param);
                    }
                }
                else if (element is MOContactChooser)
                {
                    var textInput = element as MOContactChooser;
                    var parameter = textInput.BindingContext as Parameter;
                    if (parameter != null)
                    {
                        if (parameter.mIsMandatory)
                        {
                            var res = ValidateTextView(textInput.Text.Trim(), parameter.mParamValidationRules);
                            switch (res)
                            {
                                case ParameterValidity.Empty:
                                    await DisplayAlert(WordingExtension.Value(Str.ServiceValidationEmpty));
                                    return res;
                                case ParameterValidity.ToShort:
                                    await DisplayAlert(WordingExtension.Value(Str.ServiceValidationToShort));
                                    return res;
                                case ParameterValidity.ToLong:
                                    await DisplayAlert(WordingExtension.Value(Str.ServiceValidationToLong));
                                    return res;
                                case ParameterValidity.Regex:
                                    await DisplayAlert(WordingExtension.Value(Str.ServiceValidationRegex));
                                    return res;
                            }
                        }

                        // TextField goes through ReadTextBoxValue, which adds a parameter only if
                        // that field is an MOTextInput.
                        var param = ReadTextBoxValue(textInput.TextField);
                        if (param != null) _paramList.Add(param);
                    }
                }
                else if (element is MOSlider)
                {
                    var param = ReadSliderValue(element as MOSlider);
                    if (param != null) _paramList.Add(param);
                }
                else if (element is Controls.MOTimePicker)
                {
                    var param = ReadTimePickerValue(element);
                    if (param != null) _paramList.Add(param);
                }
                else if (element is DatePicker)
                {
                    var param = ReadDatePickerValue(element);
                    if (param != null) _paramList.Add(param);
                }
                else if (element is FakeDropDown)
                {
                    // The drop-down's state lives in its FakeDropdownWithParamBindingContext, set
                    // up by CreateMenuFlayout.
                    var param = element.BindingContext as FakeDropdownWithParamBindingContext;

                    if (param.FakeDropParameter.mIsMandatory && !param.IsSelected)
                    {
                        await DisplayAlert(WordingExtension.Value(Str.ServiceValidationValueNotSelected));

                        return ParameterValidity.NotSelected;
                    }

                    var parameter = ReadComboboxValue(element);
                    if (parameter != null) _paramList.Add(parameter);
                }
                else if (element is Layout) await ReadValue(element as Layout);
            }

            return ParameterValidity.Ok;
        }

        /// <summary>
        /// Expects the picker to sit in the StackLayout built by CreateTimePicker, next to the date
        /// picker it combines with. First throws if no date picker is there.
        /// </summary>
        private parameters ReadTimePickerValue(Xamarin.Forms.View element)
        {
            var field = element as Controls.MOTimePicker;

            if (field != null)
            {
                var parameter = field.BindingContext as Parameter;
                if (parameter != null && !parameter.mIsReadOnly)
                {
                    var param = new parameters();
                    param.paramId = parameter.mParamId;
                    param.paramName = parameter.mParamCodename;
                    param.paramType = parameter.mParamType.ToString();
                    // The date from the picker beside it and this time, in the form the value comes
                    // in, for example "2030-05-01 09:05:00".
                    var datePicker = ((Layout<Xamarin.Forms.View>)field.Parent).Children.OfType<DatePicker>().First();
                    param.paramValue = datePicker.Date.Date.Add(field.Time).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    return param;
                }
            }

            return null;
        }

        /// <summary>
        /// The date picker inside a date-time stack returns null here, so each date-time parameter
        /// is sent once, by ReadTimePickerValue.
        /// </summary>
        private parameters ReadDatePickerValue(Xamarin.Forms.View element)
        {
            var field = element as DatePicker;

            if (field != null)
            {
                var parameter = field.BindingContext as Parameter;
                // A date-time parameter's date is sent with its time.
                if (parameter != null && !parameter.mIsReadOnly && parameter.mParamType == ParameterType.DATE)
                {
                    return new parameters
                    {
                        paramId = parameter.mParamId,
                        paramName = parameter.mParamCodename,
                        paramType = parameter.mParamType.ToString(),
                        paramValue = field.Date.ToString("yyyy-MM-dd")
                    };
                }
            }

            return null;
        }

        private parameters ReadSliderValue(MOSlider element)
        {
            var field = element;

            if (field != null)
            {
                var parameter = field.BindingContext as Parameter;
                if (parameter != null && !parameter.mIsReadOnly)
                {
                    var param = new parameters();
                    param.paramId = parameter.mParamId;
                    param.paramName = parameter.mParamCodename;
                    param.paramType = parameter.mParamType.ToString();
                    // The ".00" format keeps two decimals with no leading zero, so 70 gives
                    // "70.00" and 0.5 gives ".50", using the current culture's decimal separator.
                    param.paramValue = $"{field.Value:.00}";
                    return param;
                }
            }

            return null;
        }

        /// <summary>
        /// Sends the trimmed text with the id, code name and type of the Parameter held in
        /// BindingContext.
        /// </summary>
        private parameters ReadTextBoxValue(Xamarin.Forms.View element)
        {
            var field = element as MOTextInput;
            if (field != null)
            {
                var parameter = field.BindingContext as Parameter;

                return new parameters()
                {
                    paramId = parameter.mParamId,
                    paramName = parameter.mParamCodename,
                    paramType = parameter.mParamType.ToString(),
                    paramValue = field.Text.Trim(),
                };
            }

            return null;
        }

        private parameters ReadComboboxValue(Xamarin.Forms.View element)
        {
            var field = element as FakeDropDown;
            if (field != null)
            {
                var parameter = (field.BindingContext as FakeDropdownWithParamBindingContext).FakeDropParameter;

                if (parameter != null && !parameter.mIsReadOnly)
                {
                    var param = new parameters()
                    {
                        paramId = parameter.mParamId,
                        paramName = parameter.mParamCodename,
                        paramType = parameter.mParamType.ToString(),
                        paramValue = (field.BindingContext as FakeDropdownWithParamBindingContext).Text.Trim(),
                    };

                    // For VALUE parameters the shown name is replaced by the matching option's
                    // mValue; for example, a choice shown as "Gold" with value "G1" sends "G1". If
                    // no name matches, the shown text is sent as is.
                    if (parameter.mParamType.Equals(ParameterType.VALUE) && !string.IsNullOrEmpty(param.paramValue))
                    {
                        foreach (var value in parameter.mParamValuesList)
                        {
                            if (string.Equals(value.mName, (field.BindingContext as FakeDropdownWithParamBindingContext).Text))
                            {
                                param.paramValue = value.mValue.Trim();
                            }
                        }
                    }

                    return param;
                }
            }

            return null;
        }
        #endregion

        #region Validator
        /// <summary>
        /// Checks run in order: empty, minimum length, maximum length, then pattern. A limit of 0
        /// or less turns that length check off; for example, with min 3 and max 10, "abcdefghijk"
        /// gives ToLong and the pattern is never tried.
        /// </summary>
        private ParameterValidity ValidateTextView(string text, ParamValidationRules rules)
        {
            var textLength = text.Length;

            if (string.IsNullOrEmpty(text)) return ParameterValidity.Empty;

            if (rules.mMinLength > 0)
                if (textLength < rules.mMinLength)
                    return ParameterValidity.ToShort;

            if (rules.mMaxLength > 0)
                if (textLength > rules.mMaxLength)
                    return ParameterValidity.ToLong;

            if (!string.IsNullOrEmpty(rules.mRegexpConstraint))
            {
                var r = new Regex(rules.mRegexpConstraint);
                if (!r.IsMatch(text)) return ParameterValidity.Regex;
            }

            return ParameterValidity.Ok;
        }

        /// <summary>
        /// Looks for the option whose name, or value when the name is null, equals the selection. A
        /// match with a non-empty value gives Ok, and anything else gives Empty.
        /// </summary>
        private ParameterValidity ValidateValues(string selectedValue, IEnumerable<ParamValues> values)
        {
            var getValue = string.Empty;

            foreach (var value in values)
            {
                if (value.mName != null)
                {
                    if (selectedValue.Equals(value.mName))
                    {
                        getValue = value.mValue;
                        break;
                    }
                }
                else if (selectedValue.Equals(value.mValue))
                {
                    getValue = value.mValue;
                    break;
                }
            }

            if (!string.Empty.Equals(getValue)) return ParameterValidity.Ok;

            return ParameterValidity.Empty;
        }

        #endregion
    }
}
