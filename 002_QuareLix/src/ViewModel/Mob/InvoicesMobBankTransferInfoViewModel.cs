/*
 * Shows the details needed for a bank transfer as tiles whose values can be copied to the
 * clipboard. On appearing, it fetches the cover pages data when no stored result exists and
 * otherwise rebuilds from the stored one. In both cases ReloadData reads the GetCoverPages result,
 * and if it carries a bank account, FillData rebuilds the five tiles. A tile's command copies its
 * value through the platform service and shows a snackbar when the copy succeeds.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Tiles;
using QuareLix.Utils.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using QuareLix.Utils;
using System.Collections.ObjectModel;

namespace QuareLix.ViewModel.Mob
{
    public class InvoicesMobBankTransferInfoViewModel : BaseViewModel
    {
        #region Atributes

        private ObservableCollection<TileWithCommandInvoiceTransferInfo> _secondTileElements = new ObservableCollection<TileWithCommandInvoiceTransferInfo>();
        public ObservableCollection<TileWithCommandInvoiceTransferInfo> SecondTileElements
        {
            get => _secondTileElements;
            set => SetProperty(ref _secondTileElements, value, "SecondTileElements");
        }

        #endregion

        #region Constructors

        public InvoicesMobBankTransferInfoViewModel()
        {
            cgf = new List<ApiBaseObject>();
        }

        #endregion

        #region Xamarin Life Cycle

        /// <summary>
        /// The account code tile check runs before base.OnAppearing, so a skipped appearance does
        /// not run the base logic either.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            await base.OnAppearing(navigationInParams);

            // A missing or differently typed stored result triggers a fetch. An existing one is
            // reused without fetching again.
            if (_apiInterface.LoadData(ApiDataTypes.M_GET_COVER_PAGES) as GetCoverPages == null)
                await RefreshData(null);
            else
                await ReloadData();
        }

        #endregion

        #region Refresh & reload

        public override async Task RefreshData(string authInfo = null)
        {
            // A new single-request list is built on each call, asking for the cover pages of the
            // last used product.
            List<ApiBaseObject> list = new List<ApiBaseObject>
            {
                new GetCoverPages(LastUsedProduct.mSecondApiId, null, null)
            };

            await _apiInterface.GetData(list);
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            await Task.FromResult(false);

            // Tiles are rebuilt only for a successful or cached result that has a bank account.
            // Otherwise the existing tiles are left as they are.
            if (_apiInterface.LoadData(ApiDataTypes.M_GET_COVER_PAGES) is GetCoverPages privateProfile)
                if (privateProfile.ApiDataError.ErrorCode == 0 || privateProfile.ApiDataError.CachedData)
                    if (privateProfile.BankAccount != null)
                        FillData(privateProfile.BankAccount);
        }

        #endregion

        #region Fill data

        private void FillData(string bankAccount)
        {
            // Clearing first keeps repeated reloads from duplicating the five tiles.
            SecondTileElements.Clear();

            // Only the account tile passes true for the flag and a command as its fourth argument.
            // Every tile's last argument copies the value it displays.
            SecondTileElements.Add(new TileWithCommandInvoiceTransferInfo
            (
                Str.InvoicePaymentAccount.Value(),
                bankAccount,
                true,
                new Command(() => { OnValueClicked(bankAccount); }),
                new Command(() => { OnValueClicked(bankAccount); })
            ));

            SecondTileElements.Add(new TileWithCommandInvoiceTransferInfo
            (
                Str.InvoicePaymentName.Value(),
                Str.InvoicePaymentNameValue.Value(),
                false,
                null,
                new Command(() => { OnValueClicked(Str.InvoicePaymentNameValue.Value()); })
            ));

            SecondTileElements.Add(new TileWithCommandInvoiceTransferInfo
            (
                Str.InvoicePaymentStreet.Value(),
                Str.InvoicePaymentStreetValue.Value(),
                false,
                null,
                new Command(() => { OnValueClicked(Str.InvoicePaymentStreetValue.Value()); })
            ));

            SecondTileElements.Add(new TileWithCommandInvoiceTransferInfo
            (
                Str.InvoicePaymentZipCode.Value(),
                Str.InvoicePaymentZipCodeValue.Value(),
                false,
                null,
                new Command(() => { OnValueClicked(Str.InvoicePaymentZipCodeValue.Value()); })
            ));

            SecondTileElements.Add(new TileWithCommandInvoiceTransferInfo
            (
                Str.InvoicePaymentTitle.Value(),
                Str.InvoicePaymentTitleValue.Value(),
                false,
                null,
                new Command(() => { OnValueClicked(Str.InvoicePaymentTitleValue.Value()); })
            ));

            // Raises the property change in addition to the collection's own change events.
            OnPropertyChanged("SecondTileElements");
        }

        #endregion

        #region Copy to clipboard

        private void OnValueClicked(string textToCopy)
        {
            // The snackbar appears only when the platform copy reports success.
            if (CopyToClipboard(textToCopy))
                App.GetContentPage().ShowSnackBar(Str.SNACKBAR_COPY_TO_CLIPBOARD_MESSAGE.Value(), null, null, 2000);
        }

        private static bool CopyToClipboard(string valueToCopy)
        {
            // Resolves the platform-specific IPlatformUtils implementation through the
            // Xamarin.Forms DependencyService on each call.
            return DependencyService.Get<IPlatformUtils>().CopyToClipboard(valueToCopy);
        }

        #endregion
    }
}
