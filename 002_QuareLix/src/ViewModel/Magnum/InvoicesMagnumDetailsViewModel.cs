/*
 * Shows one invoice in the Magnum variant of the fixed-line invoice details screen and adds
 * cover-page data to it. Prepare stores the invoice from an InvoiceDetailsBundle. OnAppearing
 * turns progress on, sets the pay button and calls RefreshData. For a non-corrective invoice with
 * an issue date, RefreshData fetches the cover pages for the issue month before UpdateUI builds
 * the rows. The list starts with the fixed services total, followed by each cover page's invoices
 * and instalments, and tapping an entry opens its lines or instalment details. _sourceInfo,
 * _coverPages and _unpaidAmount are shared across these steps, and PayOnline relies on UpdateUI
 * having set _unpaidAmount.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages.Payments;
using QuareLix.View.Fix;
using QuareLix.View.Mob;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Magnum
{
    public class InvoicesMagnumDetailsViewModel : InvoicesFixDetailsViewModel
    {
        private InvoiceDetails _sourceInfo;
        private GetCoverPages _coverPages;
        private decimal _unpaidAmount;
        private decimal _totalAmount;
        private bool _payOnlineButtonVisibility;
        private bool _isDisplayBankTransferDataButtonVisible;

        private const string CORRECTIVE_INVOICE = "CORRECTIVE_INVOICE";

        private DateTime? _invoiceDate;

        /// <summary>
        /// Mobile users and non-Magnum products use mSecondApiId. Otherwise the Magnum-related
        /// service id is used.
        /// </summary>
        private string CurrentUserProductId
        {
            get
            {
                var user = _userManager.ActiveUser;
                var product = LastUsedProduct;
                return user.mUserType == UserType.MOBILE || !product.mIsMagnum
                    ? product.mSecondApiId
                    : product.mMagnumRelatedServiceId;
            }
        }

        public override bool DisplayPayOnlineBtn
        {
            get => _payOnlineButtonVisibility;
            set => SetProperty(ref _payOnlineButtonVisibility, value);
        }

        /// <summary>
        /// Reports false until Prepare has stored an invoice.
        /// </summary>
        public override bool HasEInvoice => _sourceInfo?.mEInvoice ?? false;

        public override bool DisplayBankTransferDataButton
        {
            get => _isDisplayBankTransferDataButtonVisible;
            set => SetProperty(ref _isDisplayBankTransferDataButtonVisible, value);
        }

        public override bool DisplayMagnumDetailsFrame => true;

        public InvoicesMagnumDetailsViewModel()
        {
            DisplayBankTransferDataButton = false;

            // The command can run only while no progress indicator is visible.
            PayAllOnlineCommand = new Command(async () => await PayOnline(), () => !ProgressVisibility);
        }

        public async override Task PayOnline()
        {
            if (!_sourceInfo.mPaid)
            {

                _analyticsService.TrackAction("Click", "Faktury", "faktury pojedyńcza opłać online");

                var invoiceIds = new List<string> { _sourceInfo.mNumber };
                // The bundle carries this single invoice number and _unpaidAmount, which UpdateUI
                // copies from mPaymentAmount.
                var invoiceBundle = new InvoicesBundle(invoiceIds, _unpaidAmount);

                await NavigationService.NavigateAsync<PaymentInvoicesCommonPage>(invoiceBundle);
            }
            else
            {
                await DisplayAlert(Str.InvoiceWasPaid.Value(), string.Empty, Str.OK.Value());
            }
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // A bundle of any other type leaves all state unchanged and also skips base.Prepare.
            if (!(bundle is InvoiceDetailsBundle b))
            {
                return;
            }
            base.Prepare(bundle);
            _sourceInfo = b.FixDetails;
            _invoiceDate = b.FixDetails.mIssueDate;
        }

        /// <summary>
        /// If Prepare never ran with a valid bundle, the method returns before progress is cleared.
        /// A null issue date skips the cover pages.
        /// </summary>
        public async override Task RefreshData(string authInfo = null)
        {
            if (_sourceInfo == null)
                return;

            if (_sourceInfo.mType != CORRECTIVE_INVOICE && _invoiceDate.HasValue)
            {
                var invoiceDate = _invoiceDate.Value;
                // For an issue date of 15 March, startDate is 1 March and endDate is 1 April minus
                // one day, which is 31 March. In February of a leap year the end is the 29th.
                var startDate = new DateTime(invoiceDate.Year, invoiceDate.Month, 1);
                var endDate = startDate.AddMonths(1).AddDays(-1);
                var dataReq = new GetCoverPages(CurrentUserProductId, startDate, endDate);
                dataReq.Authorize(authInfo);

                // The cached cover pages are dropped first so every refresh fetches fresh data.
                await _apiInterface.InvalidateCache(dataReq.GetApiType());
                var result = await _apiInterface.GetData(dataReq);
                // If the result is not a GetCoverPages, _coverPages becomes null and UpdateUI
                // skips the cover-page entries.
                _coverPages = result as GetCoverPages;
            }

            UpdateUI();
            ChangeViewProgressState(false);
            OnPropertyChanged("IsContentVisible");
        }

        internal async override Task OnAppearing(object navigationInParams)
        {
            // The flag is consumed once. The next appearance is skipped entirely, including
            // base.OnAppearing and any refresh.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }
            await base.OnAppearing(navigationInParams);

            if (IsBack)
            {
                // Returning to the page rebuilds the rows from the data already held, with no new
                // request.
                UpdateUI();
                return;
            }

            if (_sourceInfo == null)
                return;

            ChangeViewProgressState(true);
            OnPropertyChanged("IsContentVisible");
            // The pay button depends only on the invoice's paid flag, before any cover pages
            // arrive.
            DisplayPayOnlineBtn = !_sourceInfo.mPaid;
            OnPropertyChanged("HasEInvoice");
            DisplayTitleDate(_sourceInfo.mIssueDate);

            await RefreshData();
        }

        protected override void UpdateUI()
        {
            // These amounts are stored for PayOnline, which uses the unpaid amount in its payment
            // bundle.
            _unpaidAmount = _sourceInfo.mPaymentAmount;
            _totalAmount = _sourceInfo.mGrossAmount;

            // A null issue date gives a row with a null value.
            AdditionalValueEntries = new ObservableCollection<LabeledValueItem>(new List<LabeledValueItem>
            {
                CreateAdditionalValue(Str.PageInvoiceDetailsDocumentDateLabel.Value(), _sourceInfo.mIssueDate?.ToString("dd.MM.yyyy")),
                CreateAdditionalValue(Str.PageInvoiceDetailsDueDateLabel.Value(), GetDueDateString(_sourceInfo.mPaymentDate)),
                CreateAdditionalValue(Str.PageInvoiceDetailsLabelPaymentStatus.Value(), _sourceInfo.mPaid ? Str.PageInvoiceDetailsPaymentStatusPaid.Value() : Str.PageInvoiceDetailsPaymentStatusUnpaid.Value())
            });

            ValueEntries = new ObservableCollection<LabeledValueItem>(new List<LabeledValueItem>
            {
                new LabeledValueItem(Str.PageInvoiceDetailsLabelPayAmount.Value(), Str.MiscCurrency.Value(_sourceInfo.mPaymentAmount))
            });

            // The fixed services total is always the first entry, and tapping it opens the lines
            // of this invoice.
            var invoices = new List<InvoiceDetailsCommonViewModel.InvoiceDetailsEntry>()
            {
                new InvoiceDetailsCommonViewModel.InvoiceDetailsEntry
                {
                    Title = Str.PAGE_MAGNUM_FIX_SERVICES_LABEL.Value(),
                    Value = Str.MiscCurrency.Value(_sourceInfo.mGrossAmount),
                    HasTapCommand = true,
                    TapCommand =  new Command(async () => await ShowFixInvoiceLines(_sourceInfo))
                }

            };

            // Cover pages are used only when they carry no error code, and never for corrective
            // invoices.
            if (_coverPages != null && _coverPages.ApiDataError.ErrorCode == 0 && _coverPages.CoverPages != null && _sourceInfo.mType != CORRECTIVE_INVOICE)
            {
                foreach (var coverpage in _coverPages.CoverPages)
                {
                    // Entries are grouped by cover page: each page's invoices come first, then its
                    // instalments.
                    invoices.AddRange(coverpage.mInvoices.Select((invoice) =>
                    {
                        return CreateInvoiceEntry(invoice, coverpage.mDocumentDate);

                    }));
                    invoices.AddRange(coverpage.mInstalments.Select((instalment) =>
                    {
                        // The plan is matched by plan id. FirstOrDefault yields null when no plan
                        // matches, and that null is passed on unchanged.
                        return CreateInstallmentEntry(instalment, _coverPages.InstalmentsPlan.FirstOrDefault((v) => v.mInstalmentPlanId == instalment.mInstalmentPlanId));
                    }));
                }
            }

            Invoices = new ObservableCollection<InvoiceDetailsCommonViewModel.InvoiceDetailsEntry>(invoices);
        }

        private LabeledValueItem CreateAdditionalValue(string rawLabel, string value)
        {
            return new LabeledValueItem($"{rawLabel}:", value);
        }

        private InvoiceDetailsCommonViewModel.InvoiceDetailsEntry CreateInvoiceEntry(GetCoverPages.InvoiceDetail invoiceDetails, DateTime documentDate)
        {
            var title = string.Empty;

            // Matching is done on the upper-cased document type. Types other than IN8 and IN6 get
            // the services title.
            switch (invoiceDetails.mDocumentType.ToUpper())
            {
                case "IN8":
                    title = Str.PAGE_MAGNUM_MOBILE_INTEREST_NOTE_LABEL.Value();
                    break;
                case "IN6":
                    title = Str.PAGE_MAGNUM_MOBILE_CORRECTIVE_INVOICE_LABEL.Value();
                    break;
                default:
                    title = Str.PAGE_MAGNUM_MOBILE_SERVICES_LABEL.Value();
                    break;
            }

            var entry = new InvoiceDetailsCommonViewModel.InvoiceDetailsEntry
            {
                HasTapCommand = invoiceDetails.mDocumentType.ToUpper().Equals("IN5"),
                Title = title,
                Value = Str.MiscCurrency.Value(invoiceDetails.mAmount),
                DueDate = GetDueDateString(invoiceDetails.mDueDate)
            };

            if (entry.HasTapCommand)
            {
                entry.TapCommand = new Command(async () => await ShowInvoiceLines(invoiceDetails, documentDate));
            }

            return entry;
        }

        private InvoiceDetailsCommonViewModel.InvoiceDetailsEntry CreateInstallmentEntry(GetCoverPages.InstalmentDetail invoiceDetails, GetCoverPages.InstalmentPlan plan)
        {
            // Instalment entries are always tappable, so the check below always holds.
            var title = Str.PAGE_MAGNUM_MOBILE_INSTALLMENTS_LABEL.Value().FirstLetterToUpper();

            var entry = new InvoiceDetailsCommonViewModel.InvoiceDetailsEntry
            {
                HasTapCommand = true,
                Title = title,
                Value = Str.MiscCurrency.Value(invoiceDetails.mAmount),
                DueDate = GetDueDateString(invoiceDetails.mDueDate)
            };

            if (entry.HasTapCommand)
            {
                entry.TapCommand = new Command(async () => await ShowInstallmentDetails(plan, invoiceDetails));
            }

            return entry;
        }

        private async Task ShowFixInvoiceLines(InvoiceDetails sourceInfo)
        {
            _analyticsService.TrackAction("Click", "Faktury", "faktury pojedyńcza dane");
            // The event is logged to analytics first, then the page opens with a new bundle for
            // the same invoice.
            await NavigationService.NavigateAsync<InvoiceDetailLinesPageMobile>(new InvoiceDetailsBundle(sourceInfo));
        }
    }
}
