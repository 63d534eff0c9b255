/*
 * Loads the one-click card status for the last used product into the shared card settings view and
 * sends a deactivation request on demand. RefreshData keeps one status object across calls,
 * creating it on first use and re-authorizing it only when authInfo is given. DeactivateCard
 * builds a new request each time, with the second argument set to true.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Helpers;
using QuareLix.ViewModel.CommonModel;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
    public class CardSettingsMobViewModel : CardSettingsCommonViewModel
    {
        private ManageQuickPayStatus _manageQuickPayStatus;

        /// <summary>
        /// Coming back from the account-code tile only lifts the forward-navigation block and
        /// resets the flag, so the base appearing logic runs again on the next appearance.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            if (IsFromAccountCodeTile)
            {
                NavigationService.IsForwardNavigationBlocked = false;
                IsFromAccountCodeTile = false;
            }
            else
            {
                await base.OnAppearing(navigationInParams);
            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            if (_manageQuickPayStatus == null)
            {
                _manageQuickPayStatus = new ManageQuickPayStatus(LastUsedProduct.mSecondApiId, false);
            }
            else if (authInfo != null)
            {
                _manageQuickPayStatus.Authorize(authInfo);
            }

            // The field is replaced by the fetched result, so a later call reuses and
            // re-authorizes that returned object.
            _manageQuickPayStatus = await _apiInterface.GetData(_manageQuickPayStatus) as ManageQuickPayStatus;

            if (_manageQuickPayStatus != null)
            {
                SetCardInfo(_manageQuickPayStatus, _manageQuickPayStatus.IsOneClickCard, _manageQuickPayStatus.CardInfo);
            }
            else
            {
                ShowError(_manageQuickPayStatus);
            }
        }

        public override async Task<bool> DeactivateCard()
        {
            var deactivatedResult = await _apiInterface.GetData(new ManageQuickPayStatus(LastUsedProduct.mSecondApiId, true)) as ManageQuickPayStatus;

            // Returns true only when the result exists, has no error code and reports success;
            // cached data alone is not enough here.
            if (deactivatedResult != null && deactivatedResult.ApiDataError.ErrorCode == 0 && deactivatedResult.IsDeactivateCardSuccess)
            {
                return await Task.FromResult(true);
            }
            else
            {
                return await Task.FromResult(false);
            }
        }
    }
}
