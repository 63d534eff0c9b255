/*
 * Shows and changes the e-invoice setting of the current account. Each appearance either reuses
 * cached data or first requests a fresh GetEDFStatus; ReloadData then reads the cached status into
 * the e-mail text, the blocked flag and the selected radio type. ActionInternal sends a
 * ModifyCustomerData request. On success it sets a flag that changes the blocked warning, clears
 * the cached status and reloads. The account id comes from CurrentUserAccId.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.UserLayer;
using QuareLix.ViewModel.CommonModel;

namespace QuareLix.ViewModel.Fix
{
    public class EInvoiceFixViewModel : EInvoiceCommonViewModel
    {
        /// <summary>
        /// Set only after a successful modification and never cleared here, so it stays true for
        /// the rest of this instance's life.
        /// </summary>
        private bool mAfterSuccessfulModification;

        public EInvoiceFixViewModel()
        {
            cgf = new List<ApiBaseObject>();
            _defaultPageTag = Utils.GlobalSettings.INVOICE_TAG_FIX;
        }

        internal override async Task OnAppearing(object lNavigationInParams)
        {
            await base.OnAppearing(lNavigationInParams);

            // Skips every reload for one appearance after returning from the account-code tile,
            // and resets the flag so the next appearance loads normally.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            Refreshing(true);

            if (IsBack)
            {
                await this.ReloadData();
            }
            else
            {
                await this.RefreshData();
            }
        }

        public override async Task RefreshData(string lAuthInfo = null)
        {
            var mGetEDfStatus = new GetEDFStatus(CurrentUserAccId);
            await this._apiInterface.GetData(mGetEDfStatus);
            await this.ReloadData();
        }

        public override async Task ReloadData()
        {
            await Task.FromResult(false);
            // Reads the cached result of the request that RefreshData issued; it is not a network
            // call.
            var mGetEDFStatus = this._apiInterface.LoadData(ApiDataTypes.F_GET_EDF_STATUS) as GetEDFStatus;
            if (mGetEDFStatus == null ||
                mGetEDFStatus.ApiDataError.ErrorCode != 0)
            {
                ShowError(mGetEDFStatus);
            }
            else
            {
                var emailAddress = mGetEDFStatus.mEmailAddress;
                // The portal marker is stored in place of an address, so it is shown as an empty
                // e-mail field.
                this.InitialEmailText = emailAddress == "$$$PORTAL$$$" ? "" : emailAddress;
                this.IsModificationBlocked = mGetEDFStatus.mEInvoiceBlockedStatus;
                if (this.IsModificationBlocked)
                {
                    this.BlockedInfo = mAfterSuccessfulModification ? 
                        Str.PageEInvoiceModificationNotAvailableAfterChangeWarning.Value() :
                        Str.PageEInvoiceModificationNotAvailableWarning.Value();
                }

                UpdateEInvoiceStatus(mGetEDFStatus.mEInvoiceStatus, mGetEDFStatus.IsPortal);
            }

            this._isContentLoaded = true;
            Refreshing(false);
        }

        private void UpdateEInvoiceStatus(bool enabled, bool isPortal)
        {
            if (!enabled)
            {
                CurrentType = null;
            }
            else if (isPortal)
            {
                CurrentType = EInvoiceRadioType.Portal;
            }
            else
            {
                CurrentType = EInvoiceRadioType.Email;
            }
        }

        protected override async void ActionInternal(EInvoiceRadioType radioGroupSelected, string emailText)
        {
            Refreshing(true);
            // The second argument is true when no type is currently selected, which
            // UpdateEInvoiceStatus sets only when e-invoice is disabled. Choosing Portal sends the
            // portal marker instead of the typed e-mail.
            var customer = new ModifyCustomerData(CurrentUserAccId,
                CurrentType == null,
                (radioGroupSelected == EInvoiceRadioType.Portal) ? "$$$PORTAL$$$" : emailText);
            var mGetModificationStatus = await _apiInterface.GetData(customer) as ModifyCustomerData;
            if (mGetModificationStatus == null ||
                mGetModificationStatus.ApiDataError.ErrorCode != 0)
            {
                ShowError(mGetModificationStatus);
            }
            else
            {
                mAfterSuccessfulModification = true;
                // Drops the cached status before RefreshData requests it again, so the blocked
                // state after the change is read back from the API.
                await _apiInterface.InvalidateCache(ApiDataTypes.F_GET_EDF_STATUS);       
                await RefreshData();
            }
            Refreshing(false);
        }

        private string CurrentUserAccId
        {
            get
            {
                var user = _userManager.ActiveUser;   
                // Magnum mobile users use their related fixed account. Every other user uses the
                // first product's mMainApiId, so mProductsList must hold at least one entry.
                if (user.mIsMagnum && user.mUserType == UserType.MOBILE)
                {
                    return user.mMagnumReleatedFix;
                }

                return user.mProductsList[0].mMainApiId;
            }
        }
    }
}
