using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Navigation.Bundle;
using QuareLix.View.CommonPages.Payments;
using QuareLix.ViewModel.CommonModel;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Utils;
using QuareLix.Tiles;
using System.Collections.Generic;
using WordingExtension = QuareLix.WordingExtension;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace QuareLix.ViewModel.Mob
{
    /// <summary>
    /// View model used for invoice details page.
    /// </summary>
    public class InvoicesMobDetailsViewModel : InvoicesDetailsWithMobileDataViewModel
    {
        /// <summary>
        /// ID of the invoice with type "IN - Invoice"
        /// </summary>
        private const string INVOICE_TYPE = "IN5";

        /// <summary>
        /// Not paid amount.
        /// </summary>
        private decimal _unpaidAmount;

        /// <summary>
        /// Total amount of the bill.
        /// </summary>
        private decimal _totalAmount;

        /// <summary>
        /// Invoice containing PDF bill, if any exists.
        /// </summary>
        private InvoiceDetail _invoiceWithPdf;

        /// <summary>
        /// Dedicated request with bill detail.
        /// </summary>
        private GetInvoicesDocuments _invoiceUrlInfo;

        /// <summary>
        /// Displays or closes pay online depending on its status.
        /// <param name="status">If true - button will be displayed, if false - it will be closed.</param>
        /// </summary>
        public override bool DisplayPayOnlineBtn
        {
            get { return _payOnlineButtonVisibility; }
            set { SetProperty(ref _payOnlineButtonVisibility, value); }
        }

        /// <summary>
        /// Gets a value indicating whether this page can display eInvoice button.
        /// </summary>
        public override bool HasEInvoice => true;

        /// <summary>
        /// Gets a value indicating whether this page can display magnum details frame.
        /// </summary>
        public override bool DisplayMagnumDetailsFrame => false;

        private CoverPageDetail _coverPage;
        private GetCoverPages _coverPages;
        private string _coverPageNumber;
        private bool _payOnlineButtonVisibility;
        private bool _isDisplayBankTransferDataButtonVisible;

        /// <summary>
        /// Displays or closes pay banktransfer data button depending on its status.
        /// <param name="status">If true - button will be displayed, if false - it will be closed.</param>
        /// </summary>
        public override bool DisplayBankTransferDataButton
        {
            get { return _isDisplayBankTransferDataButtonVisible; }
            set { SetProperty(ref _isDisplayBankTransferDataButtonVisible, value); }
        }

        /// <summary>
        /// Gets the pay online command.
        /// </summary>
        /// <value>The pay online command.</value>
        public ICommand PayAllOnlineCommand { get; protected set; }

        /// <summary>
        /// Set to true when the account code is requested; while true and an auth code arrives, RefreshData
        /// repeats the PDF request with that code instead of rebuilding the page.
        /// </summary>
        private bool _refreshFromAccountCodeFlow; //disables the assignment of the only invoice to _invoiceWithPdf before the _invoiceWithPdf is updated with an OTP code

        public InvoicesMobDetailsViewModel()
        {
            cgf = new List<DataModel.Api.ApiBaseObject>();
            _defaultPageTag = GlobalSettings.INVOICE_TAG;

            // Disable Pay online btn when it is already performing some action.
            PayAllOnlineCommand = new Command(
                async () => { await PayOnline(); },
                () => !ProgressVisibility
            );
        }

        /// <summary>
        /// Does any preparation kind of stuffs before data is loaded (even before causing showing up of curtain)
        /// </summary>
        /// <param name="bundle">Opened page bundle.</param>
        public override void Prepare(NavigationBundle bundle)
        {
            if (!(bundle is InvoiceDetailsBundle fBundle))
                return;
            _coverPages = fBundle.CoverPages;
            _coverPageNumber = fBundle.CoverPageNumber;
        }

        /// <summary>
        /// Reloads the data not going to content, meaning no curtain will be displayed even if it should.
        /// </summary>
        /// <param name="authInfo">Instead of data, the authorization information directly.</param>
        public override async Task RefreshData(string authInfo = null)
        {
            // Both the flag and an auth code are needed: a plain refresh (authInfo null) always
            // falls through to ReloadData even when the flag is set.
            if (_refreshFromAccountCodeFlow && authInfo != null)
            {
                // Cleared first so a second refresh with the same code does not repeat the PDF
                // request.
                _refreshFromAccountCodeFlow = false;
                ChangeViewProgressState(true);

                GetInvoicesDocuments apiResponse = await DownloadInvoicesDocuments(authInfo);

                // Check if response is corect.
                if (apiResponse != null && apiResponse.ApiDataError.ErrorCode == 0 && apiResponse.LinkToPdfInvoice != null)
                    await DownloadPdf(apiResponse);
                else
                {
                    // Error codes 11 and 12 ask the user for the account code; 12 adds the
                    // wrong-code message, 11 shows the prompt with no message.
                    if (apiResponse != null && (apiResponse.ApiDataError?.ErrorCode == DataModel.Api.ApiErrorCodes.AUTH_CODE_REQUIRED || apiResponse.ApiDataError?.ErrorCode == DataModel.Api.ApiErrorCodes.AUTH_BAD_CODE))
                    {
                        _refreshFromAccountCodeFlow = true;
                        await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, apiResponse.ApiDataError?.ErrorCode == DataModel.Api.ApiErrorCodes.AUTH_BAD_CODE? WordingExtension.Value(Str.LoadErrorAccountCodeWrongPass) : string.Empty);
                    }
                    else
                        await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));
                }

                // Re-enables the download button and hides progress on every outcome of the code
                // flow, so the page is never left locked.
                IsDownloadPdfEnabled = true;
                ChangeViewProgressState(false);

                return;
            }

            await ReloadData();
        }

        /// <summary>
        /// Reloads downloaded data (includes all data).
        /// This fuction should not change any data that was fetched (use refresh instead), it must stay the same as
        /// if opening this page had been from scratch, but only with internal data (no downloading)
        /// </summary>
        public override async Task ReloadData()
        {
            // Completes synchronously; the await only satisfies the async override signature.
            await Task.FromResult(false); // setting as async, but not doing anything async

            // Convert all invoice details.
            Invoices = new ObservableCollection<InvoiceDetailsCommonViewModel.InvoiceDetailsEntry>();
            // Do the iteration on sorted by document-type invoices
            foreach (var inv in _coverPage.mInvoices.OrderBy(x => x.mDocumentType.ToUpper().Equals(INVOICE_TYPE) ? 0 : 1))
            {
                // Runs before the entry is added so the first matching invoice in sorted order
                // becomes the PDF source; later ones are ignored by InitInvoiceForPdfDownload.
                InitInvoiceForPdfDownload(inv);
                Invoices.Add(CreateInvoiceEntry(inv, _coverPage.mDocumentDate));
            }

            // An instalment with no matching plan id gets a null plan from FirstOrDefault.
            foreach (var instalmentDetails in _coverPage.mInstalments)
                Invoices.Add(CreateInstallmentEntry(instalmentDetails,
                    _coverPages.InstalmentsPlan.FirstOrDefault(
                        v => v.mInstalmentPlanId == instalmentDetails.mInstalmentPlanId)));

            // Display/hide pay button.
            if (!_coverPage.mIsPaid)
            {
                DisplayPayOnlineBtn = true;
                DisplayBankTransferDataButton = true;
            }
            else
            {
                DisplayPayOnlineBtn = false;
                DisplayBankTransferDataButton = false;
            }

            ChangeViewProgressState(false);

            OnPropertyChanged(nameof(IsContentVisible));
        }

        /// <summary>
        /// Pays the online.
        /// </summary>
        public async Task PayOnline()
        {
            // Paid state is checked again here because the command can still be invoked after the
            // button is hidden.
            if (!_coverPage.mIsPaid)
            {
                // Only this statement's number is passed, with the open amount computed in
                // OnAppearing (0 when paid or non-positive).
                List<string> dataList = new List<string> { _coverPage.mNumber };
                await NavigationService.NavigateAsync<PaymentInvoicesCommonPage>(
                    new InvoicesBundle(dataList, _unpaidAmount));
            }
            else
            {
                await DisplayAlert(WordingExtension.Value(Str.InvoiceWasPaid), string.Empty, WordingExtension.Value(Str.OK));
            }
        }

        /// <summary>
        /// Prepares for display.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Returning from the account-code tile skips reloading, so the entries already built
            // stay in place and the code flow is reset.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                _refreshFromAccountCodeFlow = false;
            }
            else if (IsBack)
            {
                await ReloadData();
            }
            else
            {
                // Get selected coverpage
                _coverPage = _coverPages?.CoverPages.FirstOrDefault(v => v.mNumber == _coverPageNumber);

                if (_coverPage != null)
                {
                    _totalAmount = _coverPage.mAmount;
                    // The unpaid amount is shown as 0 unless the statement is unpaid and has a
                    // positive open amount, e.g. open 12.50 and unpaid gives 12.50, open -3 gives
                    // 0.
                    _unpaidAmount = _coverPage.mOpenAmount > 0 && !_coverPage.mIsPaid ? _coverPage.mOpenAmount : 0;

                    ChangeViewProgressState(true);

                    DisplayTitleDate(_coverPage.mDocumentDate);

                    AdditionalValueEntries = new ObservableCollection<LabeledValueItem>();
                    CreateAdditionalValue(WordingExtension.Value(Str.PageInvoiceDetailsDocumentDateLabel), _coverPage.mDocumentDate.ToString("dd.MM.yyyy"));
                    CreateAdditionalValue(WordingExtension.Value(Str.PageInvoiceDetailsLabelPaymentStatus), _coverPage.mIsPaid ? WordingExtension.Value(Str.PageInvoiceDetailsPaymentStatusPaid) : WordingExtension.Value(Str.PageInvoiceDetailsPaymentStatusUnpaid));
                    CreateAdditionalValue(WordingExtension.Value(Str.PageInvoiceDetailsLabelDocumentNumber), _coverPage.mNumber);
                    OnPropertyChanged(nameof(AdditionalValueEntries));

                    ValueEntries = new ObservableCollection<LabeledValueItem>
                    {
                        new LabeledValueItem(WordingExtension.Value(Str.PageInvoiceDetailsLabelFullAmount), WordingExtension.Value(Str.MiscCurrency, _totalAmount)),
                        new LabeledValueItem(WordingExtension.Value(Str.PageInvoiceDetailsLabelPayAmount), WordingExtension.Value(Str.MiscCurrency, _unpaidAmount))
                    };

                    // Start downloading data.
                    await RefreshData();
                }
            }
        }

        /// <summary>
        /// Downloads the pdf, if any exists.
        /// </summary>
        protected override async Task DownloadPdf()
        {
            // Disabled for the whole request to stop repeated taps starting parallel downloads.
            IsDownloadPdfEnabled = false;
            ChangeViewProgressState(true);

            if (_invoiceWithPdf != null)
            {
                GetInvoicesDocuments apiResponse = await DownloadInvoicesDocuments(null);

                // Check if response is corect.
                if (apiResponse != null && apiResponse.ApiDataError.ErrorCode == 0 && apiResponse.LinkToPdfInvoice != null)
                    await DownloadPdf(apiResponse);
                else
                {
                    // Same code handling as in RefreshData; when the prompt is shown the method
                    // continues to the end and re-enables the button.
                    if (apiResponse != null && (apiResponse.ApiDataError?.ErrorCode == DataModel.Api.ApiErrorCodes.AUTH_CODE_REQUIRED || apiResponse.ApiDataError?.ErrorCode == DataModel.Api.ApiErrorCodes.AUTH_BAD_CODE))
                    {
                        _refreshFromAccountCodeFlow = true;
                        await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, apiResponse.ApiDataError?.ErrorCode == DataModel.Api.ApiErrorCodes.AUTH_BAD_CODE? WordingExtension.Value(Str.LoadErrorAccountCodeWrongPass) : string.Empty);
                    }
                    else
                    {
                        await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));

                        IsDownloadPdfEnabled = true;
                        ChangeViewProgressState(false);

                        // Returns early because the button and progress state were already
                        // restored above.
                        return;
                    }
                }
            }
            else
            {
                // No PDF source: the alert names the first document that is not of INVOICE_TYPE,
                // or an empty name if there is none.
                string type = string.Empty;
                foreach (var inv in _coverPage.mInvoices
                    .Where(inv => !inv.mDocumentType.ToUpper().Equals(INVOICE_TYPE))
                )
                {
                    type += StringUtil.FirstLetterToUpper(inv.mName); // get first subtype string
                    break;
                }
                await DisplayAlert(string.Format(WordingExtension.Value(Str.InvoiceDocumentNoInvoice), type.Trim()), string.Empty, WordingExtension.Value(Str.OK));
            }

            IsDownloadPdfEnabled = true;
            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Determines whether this instance can download invoice.
        /// </summary>
        /// <returns><c>true</c> if this instance can download invoice; otherwise, <c>false</c>.</returns>
        protected override bool CanDownloadInvoice(out string errorMessage)
        {
            // Compares in upper case, so "in5" also counts, unlike InitInvoiceForPdfDownload which
            // compares exactly.
            bool status = _coverPage?.mInvoices.Count(inv => INVOICE_TYPE.Equals(inv.mDocumentType.ToUpper())) > 0;
            if (!status)
                errorMessage = _coverPage?.mInvoices.Count > 0
                    ? string.Format(WordingExtension.Value(Str.PageInvoiceDetailsCannotDownloadPdfType), _coverPage?.mInvoices[0].mName)
                    : WordingExtension.Value(Str.PageInvoiceDetailsCannotDownloadPdfMissing);
            else
                errorMessage = string.Empty;
            return status;
        }

        /// <summary>
        /// Initializes the invoice for PDF download.
        /// </summary>
        /// <param name="inv">Inv.</param>
        private void InitInvoiceForPdfDownload(InvoiceDetail inv)
        {
            // Keeps the first match only; the field is never cleared in shown code, so a reload
            // keeps the earlier choice.
            if (_invoiceWithPdf != null)
                return;

            // Case-sensitive, so a lower-case type is listed but never chosen as the PDF source.
            if (INVOICE_TYPE.Equals(inv.mDocumentType))
                _invoiceWithPdf = inv;
        }

        /// <summary>
        /// Downloads the pdf.
        /// </summary>
        /// <returns>The pdf.</returns>
        private async Task DownloadPdf(GetInvoicesDocuments invoiceUrlInfo)
        {
            switch (invoiceUrlInfo.InvoiceDocumentStatus)
            {
                case invoicesDocumentsRequestInvoiceDocument.ready:
                    // The PDF title is the document month, e.g. a date in March 2024 gives "March
                    // 2024" with the first letter upper-cased.
                    bool successfullyOpened = await _apiInterface.OpenRemotePdfFile(invoiceUrlInfo.LinkToPdfInvoice, StringUtil.FirstLetterToUpper(_coverPage.mDocumentDate.ToString("MMMM yyyy")), true);
                    if (!successfullyOpened)
                        await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));
                    break;
                case invoicesDocumentsRequestInvoiceDocument.inprogress:
                    await DisplayAlert(WordingExtension.Value(Str.InvoiceMobDocumentInprogress), string.Empty, WordingExtension.Value(Str.OK));
                    break;
                case invoicesDocumentsRequestInvoiceDocument.unavailable:
                    await DisplayAlert(WordingExtension.Value(Str.InvoiceMobDocumentUnavailable), string.Empty, WordingExtension.Value(Str.OK));
                    break;
                // Any status other than the three handled ones is reported as an unknown error.
                default:
                    await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));
                    break;
            }
        }

        private async Task<GetInvoicesDocuments> DownloadInvoicesDocuments(string authInfo)
        {
            // The request object is built once and then reused; a later call with an auth code
            // only authorizes the existing request. If the response is not a GetInvoicesDocuments,
            // the field becomes null and the next call builds a fresh request without the code.
            if (_invoiceUrlInfo == null)
                _invoiceUrlInfo = new GetInvoicesDocuments(LastUsedProduct.mSecondApiId, _invoiceWithPdf.mId, _invoiceWithPdf.mDocumentType);
            else if (authInfo != null)
                _invoiceUrlInfo.Authorize(authInfo);

            DataModel.Api.ApiBaseObject response = await _apiInterface.GetData(_invoiceUrlInfo);
            _invoiceUrlInfo = response as GetInvoicesDocuments;

            return _invoiceUrlInfo;
        }
    }
}
