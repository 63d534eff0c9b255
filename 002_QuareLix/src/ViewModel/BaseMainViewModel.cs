/*
 * Base view model for the app's main screens. It keeps the header's number and tariff lines, the
 * notification badge text and the auto-login info tile, and it decides where the hardware back
 * button goes. ReloadData runs the alert check and then the survey prompt. Alerts fetched from the
 * API are saved to the database, counted into the badge, handed one by one to the main thread, and
 * then followed by an app version check. The badge text and the auto-login tile flag are stored in
 * MOSetting, so they carry over to later instances and launches.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using QuareLix.DataModel.Protocols;
using QuareLix.Fingerprint;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.CommonModel;
using QuareLix.DataModel.UserLayer;
using QuareLix.Services;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.DataModel.Survey;
using QuareLix.View.CommonPages;
using QuareLix.Helpers;

namespace QuareLix.ViewModel
{
    public class BaseMainViewModel : BaseViewModel
    {
        public ICommand RefreshCommand { get; protected set; }
        protected override bool HasFabInternal => true;

        protected bool IsTopLevelPage { get; set; } = false;


        /// <summary>
        /// Starts from the badge text saved by the last UpdateNotifyIcon call, so the badge shows a
        /// value before alerts are reloaded.
        /// </summary>
        private string _infoCount = (string)MOSetting.PreviousNotificationCountInfo;
        public string InfoCount
        {
            get { return _infoCount; }
            set { SetProperty(ref _infoCount, value); }
        }


        private string _tariffName = string.Empty;
        public string TariffName
        {
            get { return _tariffName; }
            set { SetProperty(ref _tariffName, value); }
        }

        private string _mainNumber = string.Empty;
        public string MainNumber
        {
            get { return _mainNumber; }
            set { SetProperty(ref _mainNumber, value); }
        }

        private bool _showTariff;
        public bool ShowTariff
        {
            get { return _showTariff; }
            set { SetProperty(ref _showTariff, value); }
        }

        private bool _isAutoLogInfoTileVisible;
        public bool IsAutoLogInfoTileVisible
        {
            get { return _isAutoLogInfoTileVisible; }
            set
            {
                SetProperty(ref _isAutoLogInfoTileVisible, value);
            }
        }

        public BaseMainViewModel()
        {
            // Wraps RefreshData so a bound control such as a pull-to-refresh can run it.
            RefreshCommand = new Command(async () => await RefreshData());
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // Runs after the base OnAppearing has finished, so the header is filled only once the
            // base work is done.
            SetMainNumberAndTariff();
        }



        /// <summary>
        /// A false result from the base stops here. With the tile visible, the first press only
        /// hides it and saves ShowAutologInfo as false, so CheckShowAutoLogInfo will not show it
        /// again. Any screen other than the dashboard returns to the dashboard. Only the dashboard
        /// with no tile returns true.
        /// </summary>
        public override bool HardwareButtons_BackPressed()
        {
            if (!base.HardwareButtons_BackPressed())
            {
                return false;
            }
            if (IsAutoLogInfoTileVisible)
            {
                MOSetting.ShowAutologInfo.Save(false);
                IsAutoLogInfoTileVisible = false;
                return false;
            }
            else if (!(this is DashboardViewModel))
            {
                App.ShowMainScreen<DashboardPage>();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Routes a pending toast tap and returns true when it navigated. A value of -1 opens the
        /// notification list. Any other value is read as an alert id.
        /// </summary>
        public async Task<bool> CheckIfGoToCorrectPage()
        {
            if (App.ToastNotificationParams == null)
            {
                return false;
            }

            if (App.ToastNotificationParams == -1)
            {
                // The parameter is cleared before navigating, so each toast is handled at most
                // once.
                App.ToastNotificationParams = null;
                App.ShowMainScreen<NotificationsPage>(null, false);
                return true;
            }

            // The parameter is cleared after the lookup even when no alert matches, so an unknown
            // id is dropped and the method returns false.
            var alert = (await _dataBase.ReadTable<Alert>()).FirstOrDefault(a => a.mId == App.ToastNotificationParams);
            App.ToastNotificationParams = null;

            if (alert != null && string.IsNullOrWhiteSpace(alert.mAlertLinkUrl) == false)
            {
                // Protocol URLs go to the deep link service. Any other non-blank link is opened
                // through GoToNotificationUrl.
                if (MOProtocol.IsProtocolUrl(alert.mAlertLinkUrl))
                {
                    var protocol = MOProtocol.FromUrl(alert.mAlertLinkUrl);
                    await Ioc.Resolve<IDeeplinksService>().Handle(protocol, NavigationService);
                    return true;
                }

                await GoToNotificationUrl(alert.mAlertLinkUrl);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Collects alerts from two sources, the M_GET_ALERTS API data and a JSON alert model, into
        /// one list for the private overload. Each source is removed from the session after use, so
        /// a second call in the same session finds nothing new to save.
        /// </summary>
        public async Task CheckAlertsAsync()
        {

            List<Alert> alertsList = new List<Alert>();
            GetAlerts data = _apiInterface.LoadData(ApiDataTypes.M_GET_ALERTS) as GetAlerts;
            if (data != null)
            {
                // Cached data is accepted even when the call reported an error code.
                if (data.ApiDataError.ErrorCode == 0 || data.ApiDataError.CachedData)
                {
                    if (data.Alerts != null && data.Alerts.Any())
                    {
                        alertsList.AddRange(data.Alerts);
                        await _dataBase.SaveNewInTable(data.Alerts);
                        await NotificationsPageViewModel.SetAsReadAndChangeBadgeIcon(null, LastUsedProduct.mSecondApiId);
                    }
                    _apiInterface.RemoveDataForCurrentSession(ApiDataTypes.M_GET_ALERTS);
                }
            }

            AlertJsonModel alertJson = _apiInterface.LoadData<AlertJsonModel>() as AlertJsonModel;
            // A JSON alert is used only when its notification has a non-blank description. It is
            // wrapped as a single Alert tied to the last used product.
            if (alertJson != null && alertJson.notification != null && string.IsNullOrWhiteSpace(alertJson.notification.desc) == false)
            {
                List<Alert> alertsJsonList = new List<Alert> { new Alert(alertJson.notification, LastUsedProduct.mSecondApiId) };
                alertsList.AddRange(alertsJsonList);
                await _dataBase.SaveNewInTable(alertsJsonList);
                await NotificationsPageViewModel.SetAsReadAndChangeBadgeIcon(null, LastUsedProduct.mSecondApiId);
                _apiInterface.RemoveDataForCurrentSession<AlertJsonModel>();
            }

            // The badge is refreshed before the alerts are dispatched and the version check runs.
            await UpdateNotifyIcon();
            await CheckAlertsAsync(alertsList);
        }

        /// <summary>
        /// A null list falls back to the parameterless overload and returns before the count is
        /// set.
        /// </summary>
        public override async Task UpdateNotifyIcon(List<Alert> alerts)
        {
            if (alerts == null)
            {
                await UpdateNotifyIcon();
                return;
            }
            else
            {
                await base.UpdateNotifyIcon(alerts);
            }
            if (alerts.Any())
            {
                // Counts above nine show "!". For example, 12 alerts give "!" and 3 alerts give
                // "3". An empty list clears the badge.
                InfoCount = alerts.Count > 9 ? "!" : alerts.Count.ToString();
            }
            else
            {
                InfoCount = string.Empty;
            }
            // Saved so the next view model starts from this text.
            MOSetting.PreviousNotificationCountInfo.Save(InfoCount);


            ((MenuPageViewModel)App.RootPage?.Master?.BindingContext)?.ChangeItemInfoCount(AppMenuItemId.MiscNotifications, alerts.Count);
        }

        /// <summary>
        /// BeginInvokeOnMainThread queues each alert without awaiting it. The version check below
        /// can therefore run before OnNewNotificationReceived has finished for any alert.
        /// </summary>
        private async Task CheckAlertsAsync(List<Alert> alertsList)
        {
            foreach (Alert alert in alertsList ?? Enumerable.Empty<Alert>())
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await OnNewNotificationReceived(alert);
                });
            }

            CheckAppVersion versionResult = _apiInterface.LoadData(ApiDataTypes.M_CHECK_APP_VERSION) as CheckAppVersion;
            // Error code 1 on the version check means a newer version exists. It triggers the
            // update dialog, whose confirm button opens the store.
            if (versionResult != null && versionResult.ApiDataError.ErrorCode == 1)
            {
                await DisplayAlertTwoButtons(
                    Str.INFO_NEW_VERSION_MESSAGE.Value(),
                    Str.INFO_NEW_VERSION_BUTTON.Value(),
                    Str.CANCEL.Value(),
                    () =>
                    {
                        try
                        {
                            DependencyService.Get<IStoreManager>().GoToStore();
                        }
                        catch (Exception e)
                        {
                            // A failure to launch the store is logged and not rethrown, so the
                            // dialog callback cannot crash the page.
                            Log.e(null, "Error while launching uri", e, "NotificationGoToUrlMessageBox");
                        }
                    },
                    null,
                    Str.INFO_NEW_VERSION_TITLE.Value());
            }
        }


        public void CheckShowAutoLogInfo()
        {
            // The tile shows only while the saved flag is still true, and only for a mobile user
            // who signed in automatically or by SMS. The method never sets it back to false; the
            // back button handler does that.
            if ((bool)MOSetting.ShowAutologInfo && _userManager.ActiveUser != null && _userManager.ActiveUser.mUserType == UserType.MOBILE)
            {
                if (_userManager.ActiveUser.mLoginType == LoginType.AUTO || _userManager.ActiveUser.mLoginType == LoginType.SMS)
                {
                    IsAutoLogInfoTileVisible = true;
                }
            }
        }
        
        /// <summary>
        /// With auth info, every object in cgf is authorized, and without it every object is
        /// unauthorized. The collection is then replaced by the result of the API call. If cgf is
        /// null, nothing happens.
        /// </summary>
        public async Task GetData(string authInfo)
        {
            if (cgf != null)
            {
                if (authInfo != null)
                {
                    foreach (var apiObject in cgf)
                    {
                        apiObject.Authorize(authInfo);
                    }
                }
                else
                {
                    foreach (var apiObject in cgf)
                    {
                        apiObject.UnAuthorize();
                    }
                }

                cgf = await _apiInterface.GetData(cgf);
            }
        }

        public override async Task ReloadData()
        {
            // Alerts are awaited before the survey, so the version dialog and the survey prompt
            // are not requested at the same time.
            await CheckAlertsAsync();
            await ShowSurvey();
        }

        public async Task ShowSurvey()
        {
            var userType = CheckMobileUserType();
            await ShowSurvey(userType);
        }

        public async Task ShowSurvey(SurveyType userType)
        {
            // Nothing is shown unless SurveyTask says it is time.
            if (!SurveyTask.ItIsTimeToShow())
                return;

            if (userType == SurveyType.Unkown)
                return;
            
            string surveyUrl = string.Empty;
            switch (userType)
            {
                case SurveyType.Prepaid: surveyUrl = GlobalSettings.SurveyPrepaid; break;
                case SurveyType.Mix: surveyUrl = GlobalSettings.SurveyMix; break;
                case SurveyType.PostPaidB2C: surveyUrl = GlobalSettings.SurveyPostpaidBTC; break;
                case SurveyType.PostPaidB2B: surveyUrl = GlobalSettings.SurveyPostpaidBTB; break;
                case SurveyType.Fix: surveyUrl = GlobalSettings.SurveyFix; break;
            }

            // A survey type whose configured URL is empty shows no popup and tracks no view.
            if (!string.IsNullOrEmpty(surveyUrl))
            {
                _analyticsService.TrackView("ankieta");
                await DisplayAlertTwoButtons(Str.SurveyPopupDesc.Value(),
                                             Str.Yes.Value(),
                                             Str.No.Value(),
                                             async () =>
                                             {
                                                 ((IAnalyticsHandler)_analyticsService).TrackAction("Click", "Ankieta", "ankieta tak");
                                                 // Choosing yes opens the survey URL in WebViewPage
                                                 // under the survey title.
                                                 await NavigationService.NavigateAsync<WebViewPage>(new WebViewBundle(Str.SurveyTitle.Value(), surveyUrl, true), false);
                                             },
                                             () =>
                                             {
                                                 ((IAnalyticsHandler)_analyticsService).TrackAction("Click", "Ankieta", "ankieta anuluj");
                                             }, Str.SurveyTitle.Value());
            }
        }


        protected override NavBarMenuButtonType RequestedButtonType() => NavBarMenuButtonType.Drawer;
        /// <summary>
        /// ShowTariff swaps the header lines. For a non-fixed-line user with ShowTariff true, the
        /// header shows the product's mSecondApiId over its mSecondLabel. With ShowTariff false, it
        /// shows PageTitle over mSecondApiId. Fixed-line users use mLabel, mSecondLabel and
        /// PageTitle in the same way. The formatter's second argument is true for mobile users and
        /// false for fixed-line users.
        /// </summary>
        void SetMainNumberAndTariff()
        {
            var user = _userManager.ActiveUser;
            if (user != null)
            {
                if (user.mUserType != UserType.FIX)
                {
                    var number = ShowTariff ? LastUsedProduct.mSecondApiId : PageTitle;
                    var tariff = ShowTariff ? LastUsedProduct.mSecondLabel : LastUsedProduct.mSecondApiId;
                    MainNumber = TelephoneNumberFormatter.Convert(number, true);
                    TariffName = TelephoneNumberFormatter.Convert(tariff, true);
                }
                else
                {
                    var tariff = ShowTariff ? LastUsedProduct.mLabel : PageTitle;
                    var packageName = ShowTariff ? LastUsedProduct.mSecondLabel : LastUsedProduct.mLabel;
                    // Neo and video products use the raw strings without number formatting.
                    if(LastUsedProduct.IsNeo || LastUsedProduct.IsVideo)
                    {
                        MainNumber = tariff;
                        TariffName = packageName;

                    }
                    else
                    {
                        MainNumber = TelephoneNumberFormatter.Convert(tariff, false);
                        TariffName = TelephoneNumberFormatter.Convert(packageName, false);
                    }
                }

                // The photo is loaded only when there is an active user.
                LoadPhoto();
            }
        }

        /// <summary>
        /// Fixed-line users map straight to Fix. Otherwise the contract data must have loaded with
        /// error code 0, and postpaid is split into B2B or B2C by IsBiz. Any other case stays
        /// Unkown, which suppresses the survey.
        /// </summary>
        SurveyType CheckMobileUserType()
        {
            var userType = SurveyType.Unkown;
            if (_userManager.ActiveUser?.mUserType == UserType.FIX)
            {
                userType = SurveyType.Fix;
            }
            else
            {
                if (_apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) is GetContractData apiData && apiData.ApiDataError.ErrorCode == 0)
                {
                    switch (apiData.GetMobileContractType())
                    {
                        case MobileContractType.Mix: userType = SurveyType.Mix; break;
                        case MobileContractType.Prepaid: userType = SurveyType.Prepaid; break;
                        case MobileContractType.Postpaid: userType = apiData.IsBiz ? SurveyType.PostPaidB2B : SurveyType.PostPaidB2C; break;
                    }
                }
            }

            return userType;
        }
    }
}
