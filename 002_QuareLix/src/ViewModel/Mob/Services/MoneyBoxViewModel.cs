/*
 * Backs a screen where the user moves part of a stored balance into one of three bonus options,
 * previews each option's bonus, and submits the order to the API. Prepare supplies the balance and
 * default option, and OnAppearing either shows a one-time tutorial or calls RefreshData.
 * RefreshData fetches the service parameters, and ChangeData then reads the three option names
 * from the session cache. Typing into MoneyEditText recalculates the preview sums.
 * SaveChangesCommand checks the minimum, asks for confirmation, then runs
 * ProductModificationOrder, which builds its parameters through ReadValue and refreshes cached
 * dashboard data on success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Helpers;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.Sys;

namespace QuareLix.ViewModel.Mob.Services
{
    /// <summary>
    /// View model for the piggy-bank screen. Its bindable properties raise change notifications
    /// through the base class helpers SetProperty and OnPropertyChanged.
    /// </summary>
    public class MoneyBoxViewModel : BaseViewModel
    {
        private String _moneyEditText = "";
        /// <summary>
        /// The sum strings start at zero and are rebuilt by ChangeAllSums whenever the entered
        /// amount changes.
        /// </summary>
        private String _amountText = "0,00 " + CURRENCY;
        private String _textSumPromMain = "0,00 " + CURRENCY;
        private String _textSumProtelvoNex = "0,00 " + CURRENCY;
        private String _textSumPromAll = "0,00 " + CURRENCY;
        private const string CURRENCY = "zł";

        /// <summary>
        /// Bonus labels come from the percentage constants, so they read "0%", "50%" and "20%"
        /// unless those constants change.
        /// </summary>
        private String _textBonusPromMain = ORANGE_MAIN_BONUS + "%";
        private String _textBonusProtelvoNex = ORANGE_PROM_ORANGE_BONUS + "%";
        private String _textBonusPromAll = ORANGE_PROM_ALL_BONUS + "%";

        public ICommand SaveChangesCommand { get; protected set; }
        public ICommand MainCommand { get; protected set; }
        public ICommand PromoOrangeCommand { get; protected set; }
        public ICommand PromoAllCommand { get; protected set; }

        /// <summary>
        /// Balance available to move, set in Prepare. The entered amount is clamped against it, so
        /// it stays 0 when no suitable bundle arrives.
        /// </summary>
        private double _amount = 0;

        private bool _isInSavingState = false;
        public bool IsInSavingState
        {
            get
            {
                return _isInSavingState;
            }
            set
            {
                SetProperty(ref _isInSavingState, value);
            }
        }

        private bool _isModificationProgressVisible = false;
        public bool IsModificationProgressVisible
        {
            get
            {
                return _isModificationProgressVisible;
            }
            set
            {
                // ButtonSendMoney is set to the inverse only when the value actually changes, so
                // the send button is hidden while an order is in progress.
                if (SetProperty(ref _isModificationProgressVisible, value))
                {
                    ButtonSendMoney = !value;
                }
            }
        }

        private const String PIGGY_BANK_ID = "PiggyBank";
        private const productRequestType PIGGY_BANK_REQUESTYPE = productRequestType.service;
        private const string ACCOUNT_PARAM = "PiggyBank:ACCOUNT";
        private const string NUMBER_PARAM = "PiggyBank:NUMBER";
        /// <summary>
        /// Both lists are cleared at the start of each ProductModificationOrder call. _paramList is
        /// filled by ReadValue, and _requestList is replaced by the API result.
        /// </summary>
        private readonly List<parameters> _paramList = new List<parameters>();
        private List<ApiBaseObject> _requestList = new List<ApiBaseObject>();

        public string MoneyEditText
        {
            get
            {
                return _moneyEditText;
            }
            // Only an empty string or text that int.Parse accepted is ever stored, which is what
            // SaveChangesCommand relies on when it parses this value again.
            set
            {
                try
                {
                    // A null value throws here and is handled by the catch below, just like
                    // non-numeric text.
                    if (!value.Equals(""))
                    {
                        int newValue = int.Parse(value);

                        // An entry above the balance is stored as the truncated balance. With a
                        // balance of 12.7 and input "20", the field shows "12".
                        if (newValue > _amount)
                        {
                            _moneyEditText =  ((int)(_amount)).ToString();
                        }
                        else
                        {
                            _moneyEditText = value;
                        }
                        
                        // The preview sums are computed from the parsed input, not from the stored
                        // text.
                        ChangeAllSums(newValue);
                        IsButtonSendMoneyEnabled = true;
                    }else
                    {
                        // An empty field disables and restyles the send button and resets all sums
                        // to zero.
                        IsButtonSendMoneyEnabled = false;
                        _moneyEditText = value;
                        ChangeAllSums(0);
                    }
                   
                }
                catch
                {
                    // On a parse failure the stored text is left as it was. The property-changed
                    // event below still fires, so the bound entry rereads the previous valid text.
                    value = MoneyEditText;
                }
                OnPropertyChanged();
            }
        }

        public string AmountText
        {
            get
            {
                return _amountText;
            }
            set
            {
                _amountText = value;
                OnPropertyChanged();
            }
        }

        public string TextSumPromMain
        {
            get
            {
                return _textSumPromMain;
            }
            set
            {
                SetProperty(ref _textSumPromMain, value);
            }
        }

        public string TextSumProtelvoNex
        {
            get
            {
                return _textSumProtelvoNex;
            }
            set
            {
                SetProperty(ref _textSumProtelvoNex, value);
            }
        }

        public string TextSumPromAll
        {
            get
            {
                return _textSumPromAll;
            }
            set
            {
                SetProperty(ref _textSumPromAll, value);
            }
        }

        public string TextBonusPromMain
        {
            get
            {
                return _textBonusPromMain;
            }
            set
            {
                SetProperty(ref _textBonusPromMain, value);
            }
        }

        public string TextBonusProtelvoNex
        {
            get
            {
                return _textBonusProtelvoNex;
            }
            set
            {
                SetProperty(ref _textBonusProtelvoNex, value);
            }
        }

        public string TextBonusPromAll
        {
            get
            {
                return _textBonusPromAll;
            }
            set
            {
                SetProperty(ref _textBonusPromAll, value);
            }
        }

        private string _nameMain;
        public string NameMain
        {
            get
            {
                return _nameMain;
            }
            set
            {
                SetProperty(ref _nameMain, value);
            }
        }

        private string _namePromoOrange;
        public string NamePromoOrange
        {
            get
            {
                return _namePromoOrange;
            }
            set
            {
                SetProperty(ref _namePromoOrange, value);
            }
        }

        private string _namePromoAll;
        public string NamePromoAll
        {
            get
            {
                return _namePromoAll;
            }
            set
            {
                SetProperty(ref _namePromoAll, value);
            }
        }

        private string _endDateLabel;
        public string EndDateLabel
        {
            get
            {
                return _endDateLabel;
            }
            set
            {
                SetProperty(ref _endDateLabel, value);
            }
        }

        private string _amountLabel;
        public string AmountLabel
        {
            get
            {
                return _amountLabel;
            }
            set
            {
                SetProperty(ref _amountLabel, value);
            }
        }

        private bool _isMainScrollVisiblity;
        public bool IsMainScrollVisiblity
        {
            get
            {
                return _isMainScrollVisiblity;
            }
            set
            {
                SetProperty(ref _isMainScrollVisiblity, value);
            }
        }


        private bool _buttonSendMoney = true;
      
        public bool ButtonSendMoney
        {
            get
            {
                return _buttonSendMoney;
            }
            set
            {
                // Unlike the SetProperty-based properties, this setter always raises the event,
                // even when the value is the same.
                _buttonSendMoney = value;
                OnPropertyChanged();
            }
        }

        private bool _isButtonSendMoneyEnabled =true;

        public bool IsButtonSendMoneyEnabled
        {
            get
            {
                return _isButtonSendMoneyEnabled;
            }
            set
            {
                _isButtonSendMoneyEnabled = value;

                if (_isButtonSendMoneyEnabled)
                {
                    // The button's look follows its enabled flag: AccentStyle when enabled,
                    // FillStyle when disabled. Both are looked up as application resources on
                    // every set.
                    ButtonSendMoneyType = Common.GetResources<Xamarin.Forms.Style>("AccentStyle");
                }
                else
                {
                    ButtonSendMoneyType = Common.GetResources<Xamarin.Forms.Style>("FillStyle");
                }

               
                OnPropertyChanged();
            }
        }

        private Xamarin.Forms.Style _buttonSendMoneyType = Common.GetResources<Xamarin.Forms.Style>("AccentStyle");

        public Xamarin.Forms.Style ButtonSendMoneyType
        {
            get
            {
                return _buttonSendMoneyType;
            }
            set
            {
                _buttonSendMoneyType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raises OnRadioSelectionChanged, which the constructor wires to OnStateTypeChosen to keep
        /// _selectedIndex in step with the chosen option.
        /// </summary>
        public RadioGroup<MoneyStateType?> RadioGroup { get; } = new RadioGroup<MoneyStateType?>();

        /// <summary>
        /// Index into the account parameter's value list (0, 1 or 2). It is used by
        /// ShowSentMoneyDialog for the option name and by ReadValue for the value sent.
        /// </summary>
        private int _selectedIndex;

        public const int ORANGE_MAIN_BONUS_INDEX = 0;

        private const int ORANGE_MAIN_BONUS = 0;
        private const int ORANGE_PROM_ORANGE_BONUS = 50;
        public const int ORANGE_PROM_ORANGE_INDEX = 1;

        private const int ORANGE_PROM_ALL_BONUS = 20;
        public const int ORANGE_PROM_ALL_INDEX = 2;

        /// <summary>
        /// The index constants above are only valid when the account parameter has exactly this
        /// many values, so every reader of that list checks this count first.
        /// </summary>
        private const int ORANGE_INDEX_COUNT = 3;

        /// <summary>
        /// Smallest amount SaveChangesCommand accepts. It is also inserted into the error message.
        /// </summary>
        public const int MINIMUM_AMOUNT = 5;

        public MoneyBoxViewModel()
        {
            cgf = new List<ApiBaseObject>();
            this._defaultPageTag = GlobalSettings.SERVICES_TAG;
            // The end date is read from cached dashboard data during construction, so that data
            // has to be loaded already for the label to show.
            ShowEndDate();
            RadioGroup.OnRadioSelectionChanged += OnStateTypeChosen;
            SaveChangesCommand = new Xamarin.Forms.Command(async () =>
            {

                // The || short-circuits, so an empty field never reaches int.Parse. A value of 4
                // shows the error dialog, while 5 goes on to the confirmation.
                if (string.IsNullOrWhiteSpace(MoneyEditText) || int.Parse(MoneyEditText) < MINIMUM_AMOUNT)
                {
                    await ShowErrorDialog();  
                }
                else
                {
                    await ShowSentMoneyDialog();
                }
                
            });
        }


        public override void Prepare(NavigationBundle bundle)
        {
            // A bundle of any other type leaves the defaults in place: option index 0 and a
            // balance of 0.
            MoneyBoxBundle moneyBoxBundle = bundle as MoneyBoxBundle;

            if (moneyBoxBundle == null)
            {
                return;
            }

            _selectedIndex = moneyBoxBundle.DefaultSelectedIndex;
            _amount = moneyBoxBundle.PiggyBagAmount;

            // The balance is concatenated as a double, so 12.5 prints without padding to two
            // decimal places, unlike the preview sums.
            AmountLabel = _amount + " " + CURRENCY;
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            // The same status string is used for the parameter request here and for the order sent
            // after confirmation.
            String status = operationStatusStatus.m.ToString();

            // The cached parameters are dropped first, so ChangeData reads the freshly fetched
            // copy rather than stale session data.
            this._apiInterface.RemoveDataForCurrentSession(ApiDataTypes.M_GET_PARAMETERS);
            this.cgf.Add(new GetParameters(LastUsedProduct.mSecondApiId, PIGGY_BANK_ID, null,
                QuareLix.DataModel.Api.ApiRawObjects.Teldero.productRequestType.service, status));

            if (authInfo != null)
            {
                // Each pending request in the list is authorized when a code is supplied.
                foreach (ApiBaseObject apiObject in cgf)
                {
                    apiObject.Authorize(authInfo);
                }
            }

            // The request list is replaced by the objects GetData returns, and ReloadData then
            // reads the results back from the API cache.
            this.cgf = await _apiInterface.GetData(cgf);
            await ReloadData();
        }

        public override async Task ReloadData()
        {
           // Completes synchronously; the method only awaits to satisfy the async override.
           await Task.FromResult(false);
           ChangeViewProgressState(false);
           ChangeData();
        }

        internal override async Task OnAppearing(object lNavigationInParams)
        {
            await base.OnAppearing(lNavigationInParams);

            // The flag is saved as false before navigating, so the tutorial appears only on the
            // first visit and a refresh follows on a later appearance.
            if (MOSetting.FirstRunPiggyBank)
            {
                MOSetting.FirstRunPiggyBank.Save(false);
                await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(TutorialType.PIGGY_BANK), false, true);
            }
            else
            {
                // Returning from the account code tile clears the flag and waits briefly instead
                // of refreshing, which keeps the data already loaded.
                if (IsFromAccountCodeTile)
                {
                    IsFromAccountCodeTile = false;
                    await Task.Delay(50);
                }
                else
                {
                    await RefreshData();
                }
            }
        }

        internal override async Task OnNavBarButtonPressed()
        {
            // The back button first leaves the saving state and navigates back only when that
            // state is not active.
            if (IsInSavingState)
            {
                IsInSavingState = false;
            }
            else
            {
                await GoBack();
            }
        }
        private async Task ShowSentMoneyDialog()
        {
            GetParameters getParameters = _apiInterface.LoadData(ApiDataTypes.M_GET_PARAMETERS) as GetParameters;
            // FindLast takes the last parameter with the account id. Without the cached parameters
            // or exactly three values, no dialog is shown and nothing is sent.
            Parameter piggyParam = getParameters?.Parameters.FindLast(p => p.mParamId.Equals(ACCOUNT_PARAM));

            if (piggyParam != null && piggyParam.mParamValuesList != null && piggyParam.mParamValuesList.Count == ORANGE_INDEX_COUNT)
            {
                // The message is filled with the entered amount and the name of the option at
                // _selectedIndex.
                string message = String.Format(Str.MoneyboxAlertQuestion.Value(), MoneyEditText, piggyParam.mParamValuesList[_selectedIndex].mName);

                await DisplayAlertTwoButtons(message, Str.MoneyboxSentMoney.Value(), Str.CANCEL.Value(), async () =>
                {
                    _analyticsService.TrackAction(
                  "Click",
                  "Strona głowna",
                  "strona głowna szczegóły kafla skarbonka",
                  null
              );
                    // Tracks the click, then sends the order with status m.
                    // ProductModificationOrder maps that status to the ServiceMSuccess text.
                    await ProductModificationOrder(operationStatusStatus.m.ToString());
                },null, null, null, null, false );
            }
        }

        private async Task ShowErrorDialog()
        {
            // The minimum amount is formatted into the localized error text.
            string message = string.Format(Str.MoneyboxMoneySentError.Value(),MINIMUM_AMOUNT);
           await DisplayAlert(message, null, Str.OK.Value(), null, null, false,false);
        }

        private void ShowEndDate()
        {
            GetDashboardData dashboardData = _apiInterface.LoadData(ApiDataTypes.M_GET_DASHBOARD_DATA) as GetDashboardData;

            if (dashboardData != null)
            {
                // Cached data is accepted even when the last call reported an error code.
                if ((dashboardData.ApiDataError.ErrorCode == 0) || (dashboardData.ApiDataError.CachedData == true))
                {
                    // First throws if no package group has the api code "skarbonka". Because this
                    // runs from the constructor, that failure would stop the view model from being
                    // created.
                    packageGroup pGroup = dashboardData.OutRawObject.packageGroup.First(p => p.apiCode.Equals("skarbonka"));
                    EndDateLabel = GetDateFromXml(pGroup);
                }
            }
        }

        private static string GetDateFromXml(packageGroup p)
        {
            string endDateLabel = null;
            if (p.packageElements != null)
            {
                // When several elements carry a date, the last one wins, and the label stays null
                // if none do.
                foreach (packageElements pEl in p.packageElements)
                {
                    if (pEl.elementDateTo != null)
                    {
                        // The text is trimmed, then parsed strictly as "yyyy-MM-dd HH:mm:ss" with
                        // the invariant culture. Any other layout throws FormatException.
                        DateTime date = DateTime.ParseExact(pEl.elementDateTo.TrimStart().TrimEnd(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        // The day count rounds up from now to the date's midnight. An end date
                        // three days ahead, read at noon today, gives 2.5 days, shown as 3.
                        endDateLabel = $"{Str.For.Value()} {(int)Math.Ceiling(date.Date.Subtract(DateTime.Now).TotalDays)} {Str.INFO_DAY_PLURAL.Value()} ({date.ToString("dd.MM.yyyy")})";
                    }
                }
            }

            return endDateLabel;
        }

        private async Task ProductModificationOrder(String status, string authInfo = null)
        {
            // Showing progress also hides the send button through the
            // IsModificationProgressVisible setter.
            IsModificationProgressVisible = true;
            _paramList.Clear();
            _requestList.Clear();
            // ReadValue fills _paramList. A NotSelected result skips the request entirely and only
            // hides the progress.
            if (this.ReadValue() == ServiceDetailsPageMobViewModel.ParameterValidity.Ok)
            {
                // The list was cleared above, so this always builds exactly one order carrying the
                // two parameters.
                if (_requestList.Count == 0)
                {
                    ProductModificationOrder pmo = new ProductModificationOrder(LastUsedProduct.mSecondApiId, productProductType.service, PIGGY_BANK_ID, null, status, _paramList.ToArray(), null);
                    _requestList.Add(pmo);
                }

                if (authInfo != null)
                {
                    this._requestList[0].Authorize(authInfo);
                }

                this._requestList = await this._apiInterface.GetData(this._requestList);

                // Only the first request's error code decides which branch runs.
                if (_requestList[0].ApiDataError.ErrorCode == 0)
                {
                    try
                    {
                        // The dashboard and product caches are invalidated before the timestamp is
                        // saved and the dashboard is reloaded, so later screens see the new
                        // balance.
                        await this._apiInterface.InvalidateCache(new []{ApiDataTypes.M_GET_DASHBOARD_DATA, ApiDataTypes.M_GET_PRODUCT_DATA});

                        var timestampFormat = "O";
                        // The "O" round-trip format stores the local time with its offset, so it
                        // can be parsed back exactly.
                        MOSetting.TimestampChangeServicesStatus.Save(DateTime.Now.ToString(timestampFormat));
                        GetDashboardData getDashboardData = _apiInterface.LoadData(ApiDataTypes.M_GET_DASHBOARD_DATA) as GetDashboardData;
                        if (getDashboardData != null)
                        {
                            await this._apiInterface.GetData(getDashboardData);
                        }

                        MOSetting.RefreshAccountBalance.Save(true);
                        IsInSavingState = false;

                        // Status a selects MoneyboxMoneySent and d selects ServiceDSuccess, while
                        // any other status, including the m this screen sends, selects
                        // ServiceMSuccess.
                        string modificationSuccessText =
                            status.Equals(operationStatusStatus.a.ToString())
                                ? Str.MoneyboxMoneySent.Value()
                                : (status.Equals(operationStatusStatus.d.ToString())
                                    ? Str.ServiceDSuccess.Value()
                                    : Str.ServiceMSuccess.Value());

                        // Pressing OK on the success alert navigates to the dashboard.
                        await DisplayAlert(modificationSuccessText, Str.INFORMATION_TITLE.Value(), Str.OK.Value(),string.Empty, 
                            async () => await NavigationService.NavigateAsync<DashboardPage>(null, false, true), false, false);
                    }
                    catch (Exception e)
                    {
                        // Any exception thrown during the post-success steps is reported as a
                        // snackbar, and the progress is still hidden afterwards.
                        ShowSnackBar(e.Message, null, null);
                    }
                }
                else if (_requestList[0].ApiDataError.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED || _requestList[0].ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE || _requestList[0].ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE)
                {
                    ShowError(_requestList[0], true);
                }
                else if (_requestList[0].ApiDataError.ErrorCode == ApiErrorCodes.SERVICE_BAD_PARAM)
                {
                    ShowSnackBar(Str.ServiceValidationError.Value(), null);
                }
                else if (_requestList[0].ApiDataError.ErrorCode == ApiErrorCodes.ERROR_AUTOLOG_30 || _requestList[0].ApiDataError.ErrorCode == ApiErrorCodes.ERROR_AUTOLOG_31)
                {
                    ShowSnackBar(Str.ServiceDetailsAutoLogInfo.Value(), null);
                }
                else
                {
                    ShowSnackBar(_requestList[0].ApiDataError.ErrorDescription, null);
                }

                // Progress is hidden on every outcome that reaches the request, successful or not.
                IsModificationProgressVisible = false;
            }
            else
            {
                IsModificationProgressVisible = false;
            }
        }

        private ServiceDetailsPageMobViewModel.ParameterValidity ReadValue()
        {
            GetParameters gpApi = _apiInterface.LoadData(ApiDataTypes.M_GET_PARAMETERS) as GetParameters;
            // Unlike ShowSentMoneyDialog, this does not null-check the cached parameters, so it
            // depends on them having been loaded by RefreshData.
            Parameter piggyParam = gpApi.Parameters.FindLast(p => p.mParamId.Equals(ACCOUNT_PARAM));

            if (piggyParam.mParamValuesList != null && piggyParam.mParamValuesList.Count == ORANGE_INDEX_COUNT)
            {
                parameters productParam = new parameters();
                productParam.paramId = piggyParam.mParamId;
                productParam.paramName = piggyParam.mParamCodename;
                productParam.paramType = piggyParam.mParamType.ToString();
                // The account parameter sends the value, not the display name, of the option at
                // _selectedIndex.
                productParam.paramValue = piggyParam.mParamValuesList[_selectedIndex].mValue;
                _paramList.Add(productParam);

                Parameter piggyParamNumber = gpApi.Parameters.FindLast(p => p.mParamId.Equals(NUMBER_PARAM));
                parameters listedProductsNumber = new parameters();
                listedProductsNumber.paramId = piggyParamNumber.mParamId;
                listedProductsNumber.paramName = piggyParamNumber.mParamCodename;
                listedProductsNumber.paramType = piggyParamNumber.mParamType.ToString();
                // The number parameter carries the stored entry text as typed, which may be the
                // clamped balance.
                listedProductsNumber.paramValue = _moneyEditText;
                _paramList.Add(listedProductsNumber);
                return ServiceDetailsPageMobViewModel.ParameterValidity.Ok;
                
            }
            // Returned when the account parameter does not have exactly three values. Nothing is
            // then added to _paramList.
            return ServiceDetailsPageMobViewModel.ParameterValidity.NotSelected;
        }

        private void ChangeData()
        {
            GetParameters gpApi = _apiInterface.LoadData(ApiDataTypes.M_GET_PARAMETERS) as GetParameters;
            if (gpApi != null )
            {

                // Cached data is accepted even when the last call reported an error.
                if ((gpApi.ApiDataError.ErrorCode == 0) || (gpApi.ApiDataError.CachedData == true))
                {

                    Parameter piggyParam = gpApi.Parameters.FindLast(p =>p.mParamId.Equals(ACCOUNT_PARAM));

                    if (piggyParam.mParamValuesList != null && piggyParam.mParamValuesList.Count == ORANGE_INDEX_COUNT)
                    {
                        // The names are bound by fixed position: index 0 is the main option, 1 the
                        // promo option, and 2 the all option.
                        NameMain = piggyParam.mParamValuesList[ORANGE_MAIN_BONUS_INDEX].mName;
                        NamePromoOrange = piggyParam.mParamValuesList[ORANGE_PROM_ORANGE_INDEX].mName;
                        NamePromoAll = piggyParam.mParamValuesList[ORANGE_PROM_ALL_INDEX].mName;
                    }


                    // The main scroll view is shown once usable parameter data exists, even if the
                    // three names were not set.
                    IsMainScrollVisiblity = true;
                }
            }

            // Called on every path, including when the cached parameters are missing.
            ShowError(gpApi, false);
        }

        #region calculate money

        private void ChangeAllSums(int amount)
        {
            // Also updates the amount label used on the screen alongside the three bonus sums.
            AmountText = amount + " " + CURRENCY;
            TextSumPromMain = GetAmountInPercentageString(ORANGE_MAIN_BONUS, amount);
            TextSumPromAll = GetAmountInPercentageString(ORANGE_PROM_ALL_BONUS, amount);
            TextSumProtelvoNex = GetAmountInPercentageString(ORANGE_PROM_ORANGE_BONUS, amount);
        }

        private string GetAmountInPercentageString(int percentage, int amount)
        {
            // Formatted with two decimal places using the current culture's separator. For 10 at
            // 50% this gives 15.00 or 15,00 followed by the currency.
            return GetAmountInPercentage(percentage, amount).ToString("#0.00") + " " + CURRENCY;
        }

        private double GetAmountInPercentage(int percentage, int amount)
        {
            // The result is the amount plus the percentage bonus: (50 / 100 + 1) * 10 = 15, (20 /
            // 100 + 1) * 10 = 12, and at 0% the amount is unchanged.
            return ((double)(percentage) / 100 + 1) * amount;
        }


        #endregion

        #region radiogroup


        private void OnStateTypeChosen(MoneyStateType? key)
        {
            // Any other key, including null, leaves the previous index unchanged.
            switch (key)
            {
                case MoneyStateType.MainBonus:
                    _selectedIndex = ORANGE_MAIN_BONUS_INDEX;
                    break;
                case MoneyStateType.PromoOrange:
                    _selectedIndex = ORANGE_PROM_ORANGE_INDEX;
                    break;
                case MoneyStateType.PromAll:
                    _selectedIndex = ORANGE_PROM_ALL_INDEX;
                    break;
            }
        }

        #endregion
    }
}
