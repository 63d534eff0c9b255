/*
 * Reads and deactivates the quick-pay card. RefreshData reuses one status request across refreshes
 * and passes the returned object to SetCardInfo. DeactivateCard sends a separate request built
 * with true and reports the outcome as a bool.
 */
using System.Threading.Tasks;

using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.ViewModel.CommonModel;


namespace QuareLix.ViewModel.Fix
{
    public class CardSettingsFixViewModel : CardSettingsCommonViewModel
    {
        private ManageQuickPayStatus _manageQuickPayStatus;

        public async override Task RefreshData(string lAuthInfo = null)
        {
            ChangeViewProgressState(true);
            if (_manageQuickPayStatus == null)
            {
                _manageQuickPayStatus = new ManageQuickPayStatus(false);
            }

            // The field is overwritten by the result. If GetData returns null or another type, the
            // field becomes null and the next refresh builds a fresh request.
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
            var data = await _apiInterface.GetData(new ManageQuickPayStatus(true)) as ManageQuickPayStatus;
            // Success requires a response, a zero error code and the deactivation flag all at
            // once.
            if (data != null && data.ApiDataError.ErrorCode == 0 && data.IsDeactivateCardSuccess)
            {
                return true;
            }
            return false;
        }
    }
}
