/*
 * Shows a single fixed-line invoice that the previous page passes in through Prepare. Prepare
 * stores the invoice, and OnAppearing then sets the pay button, the title date and the label rows
 * from it. The cached invoice list is read only to check for errors. PayOnline, DownloadPdf and
 * the Magnum mobile page all use that stored invoice. The unpaid amount captured in UpdateUI is
 * what PayOnline sends to the payment page. Prepare must run before these members, because most of
 * them dereference the stored invoice without a null check.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.CommonPages.Payments;
using QuareLix.ViewModel.CommonModel;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Fix
{
    public class InvoicesFixDetailsViewModel: InvoiceDetailsCommonViewModel
    {
        /// <summary>
        /// Invoice set by Prepare; it is the only data source for labels, amounts, PDF download and
        /// payment.
        /// </summary>
        private InvoiceDetails _sourceInfo;
        private bool _payOnlineButtonVisibility;
        private bool _isDisplayBankTransferDataButtonVisible;
        /// <summary>
        /// Copied from mPaymentAmount in UpdateUI and passed to the payment page. It stays zero if
        /// UpdateUI took its error path.
        /// </summary>
        private decimal _unpaidAmount;
        private decimal _totalAmount;
        public ICommand PayAllOnlineCommand { get; protected set; }
        
        /// <summary>
        ///     Gets or sets a value indicating whether this instance has pay online button visibility.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has pay online button visibility; otherwise, <c>false</c>.
        /// </value>
        public override bool DisplayPayOnlineBtn
        {
            get { return _payOnlineButtonVisibility; }
            set { SetProperty(ref _payOnlineButtonVisibility, value); }
        }
        
        /// <summary>
        /// Computed from the stored invoice, so UpdateUI raises a change notification for it rather
        /// than assigning it. It is false before Prepare supplies an invoice.
        /// </summary>
        public override bool HasEInvoice => _sourceInfo?.mEInvoice ?? false;

        /// <summary>
        ///     Gets a value indicating whether [display magnum details frame].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [display magnum details frame]; otherwise, <c>false</c>.
        /// </value>
        public override bool DisplayMagnumDetailsFrame => _userManager?.ActiveUser?.mIsMagnum ?? false;
        
        /// <summary>
        ///     Gets or sets a value indicating whether [display bank transfer data button].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [display bank transfer data button]; otherwise, <c>false</c>.
        /// </value>
        public override bool DisplayBankTransferDataButton
        {
            get { return _isDisplayBankTransferDataButtonVisible; }
            set { SetProperty(ref _isDisplayBankTransferDataButtonVisible, value); }
        }

        public InvoicesFixDetailsViewModel()
        {
            cgf = new List<ApiBaseObject>();
            _defaultPageTag = GlobalSettings.INVOICE_TAG_FIX;
            DisplayBankTransferDataButton = false;
            MagnumMobileDetailsCommand = new Command(async () => await ShowMobileServicesForMagnum());
            // The command's can-execute check returns false while ProgressVisibility is true.
            PayAllOnlineCommand = new Command(async () => await PayOnline(), () => !ProgressVisibility);
        }

        /// <summary>
        /// Prepare View for displaying (restore its state)
        /// </summary>
        /// <param name="bundle">Bundle with restored data</param>
        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type is ignored and the previously stored invoice, if any, is kept.
            var bundleData = bundle as InvoiceDetailsBundle;
            if (bundleData != null)
            {
                _sourceInfo = bundleData.FixDetails;
            }
        }
        
        /// <summary>
        /// Pays invoice online
        /// </summary>
        public virtual async Task PayOnline()
        {
            // Paid invoices only raise an alert. For an unpaid one with mPaymentAmount 120.50,
            // UpdateUI has set _unpaidAmount to 120.50, so the payment page receives that invoice
            // number and 120.50.
            if (!_sourceInfo.mPaid)
            {
                _analyticsService.TrackAction("Click", "Faktury", "faktury pojedyńcza opłać online");
                var dane = new List<string>() { _sourceInfo.mNumber };
                await NavigationService.NavigateAsync<PaymentInvoicesCommonPage>(new InvoicesBundle(dane, _unpaidAmount));
            }
            else
            {
                await DisplayAlert(Str.InvoiceWasPaid.Value(), string.Empty, Str.OK.Value());
            }
        }
        
        /// <summary>
        /// On view appearing actions
        /// </summary>
        internal override async Task OnAppearing(object  navigationInParams)
        {
            // The account-code return check runs before base.OnAppearing here, so base.OnAppearing
            // is skipped as well on that appearance.
            if (this.IsFromAccountCodeTile)
            {
                this.IsFromAccountCodeTile = false;
                return;
            }

            await base.OnAppearing(navigationInParams);
            if (IsBack)
            {
                await ReloadData();
            }
            else
            {
                // Without an invoice from Prepare nothing is shown, and the progress state is left
                // as it was.
                if (_sourceInfo == null)
                {
                    return;
                }
                // Set before the progress state is turned on; UpdateUI turns progress off again at
                // its end.
                DisplayPayOnlineBtn = !_sourceInfo.mPaid;
                ChangeViewProgressState(true);
                DisplayTitleDate(_sourceInfo.mIssueDate);
                UpdateUI();
            }
        }
        
        /// <summary>
        /// Determines whether this instance [can download invoice] the specified error message.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        /// <returns><c>true</c> if this instance [can download invoice] the specified error message; otherwise, <c>false</c>.</returns>
        protected override bool CanDownloadInvoice(out string errorMessage)
        {
            // No message is ever produced; download is allowed exactly when the invoice has an
            // e-invoice.
            errorMessage = string.Empty;
            return HasEInvoice;
        }
        
        /// <summary>
        /// Downloads pdf file
        /// </summary>
        protected override async Task DownloadPdf()
        {
            IsDownloadPdfEnabled = false;
            ChangeViewProgressState(true);
            var getInvoice = new GetInvoiceFile(_sourceInfo.mId, _sourceInfo.mType);
            getInvoice = await _apiInterface.GetData(getInvoice) as GetInvoiceFile;
            // The file name is the month name and year of the issue date in the current culture,
            // with its first letter raised.
            var fileName = StringUtil.FirstLetterToUpper(_sourceInfo.mIssueDate?.ToString("MMMM yyyy"));
            // Short-circuit: the PDF open is attempted only when the request returned a
            // GetInvoiceFile, and a failed open shows the same generic error.
            if (getInvoice == null ||
                !await _apiInterface.OpenFixInvoicePdfFile(getInvoice.mUrl, fileName))
            {
                await DisplayAlert(Str.UnknowError.Value(), string.Empty, Str.OK.Value());
            }
            // The button and progress state are restored, and the analytics event is sent, on both
            // the success and error paths.
            IsDownloadPdfEnabled = true;
            ChangeViewProgressState(false);
            _analyticsService.TrackAction("Click", "Faktury", "faktury pojedyńcza PDF");
        }

        /// <summary>
        /// Creates entry columns and collections
        /// </summary>
        protected virtual void UpdateUI()
        {
            // Only used to check that the cached invoice list loaded without error; every value
            // shown comes from the stored invoice.
            var getInvoices = _apiInterface.LoadData(ApiDataTypes.F_GET_INVOICES) as GetInvoices;
            if (getInvoices == null ||
                getInvoices.ApiDataError.ErrorCode != 0)
            {
                ShowError(getInvoices);
            }
            else
            {
                // Each collection is cleared and refilled before its change notification, so
                // repeated appearances do not duplicate rows.
                AdditionalValueEntries.Clear();
                CreateAdditionalValue(Str.PageInvoiceDetailsDocumentDateLabel.Value(),
                    _sourceInfo.mIssueDate?.ToString("dd.MM.yyyy"));
                CreateAdditionalValue(Str.PageInvoiceDetailsDueDateLabel.Value(), GetDueDateString(_sourceInfo.mPaymentDate));
                CreateAdditionalValue(Str.PageInvoiceDetailsLabelPaymentStatus.Value(),
                    _sourceInfo.mPaid ? Str.PageInvoiceDetailsPaymentStatusPaid.Value() : Str.PageInvoiceDetailsPaymentStatusUnpaid.Value());
                CreateAdditionalValue(Str.PageInvoiceDetailsLabelDocumentNumber.Value(), _sourceInfo.mNumber);
                OnPropertyChanged(nameof(AdditionalValueEntries));

                // With gross 200 and payment 50, the two rows show 200 and 50 as currency, and 50
                // becomes the amount PayOnline sends.
                _unpaidAmount = _sourceInfo.mPaymentAmount;
                _totalAmount = _sourceInfo.mGrossAmount;

                ValueEntries.Clear();
                ValueEntries.Add(new LabeledValueItem(Str.PageInvoiceDetailsLabelFullAmount.Value(),
                    Str.MiscCurrency.Value(_sourceInfo.mGrossAmount)));
                ValueEntries.Add(new LabeledValueItem(Str.PageInvoiceDetailsLabelPayAmount.Value(),
                    Str.MiscCurrency.Value(_sourceInfo.mPaymentAmount)));
                OnPropertyChanged(nameof(ValueEntries));
            }
            
            // Runs on both paths, so the progress indicator stops even when the error path was
            // taken.
            ChangeViewProgressState(false);
            OnPropertyChanged(nameof(HasEInvoice));
            OnPropertyChanged(nameof(IsContentVisible));
        }

        private async Task ShowMobileServicesForMagnum()
        {
            _analyticsService.TrackAction("Click", "Faktury", "faktury pojedyńcza zobacz mobile");
            await NavigationService.NavigateAsync<InvoiceMagnumMobileDetailsPage>(new InvoiceDetailsBundle(_sourceInfo));
        }

        private string CurrentUserAccId
        {
            get
            {
                var user = _userManager.ActiveUser;   
                // Same rule as in the e-invoice page: Magnum mobile users use mMagnumReleatedFix,
                // all others the first product's mMainApiId.
                if (user.mIsMagnum && user.mUserType == UserType.MOBILE)
                {
                    return user.mMagnumReleatedFix;
                }

                return user.mProductsList[0].mMainApiId;
            }
        }
    }
}
