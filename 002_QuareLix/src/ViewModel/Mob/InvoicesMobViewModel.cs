/*
 * Drives the mobile invoices screen: it loads invoice cover pages, splits them into paid and
 * unpaid lists with totals, and starts online payment of the open invoices. OnAppearing chooses
 * between the tutorial, a full RefreshData or, on back navigation, only ReloadData. RefreshData
 * makes sure the cover-page and info-service API objects are in cgf, runs the base GetData, then
 * calls ReloadData. ReloadData rebuilds every list from LoadData and, through
 * CalculateValueEntries, fills the _unpaidCoverPages and _unpaidAmount state that PayAllOnline
 * reads. _isBackNavigation lasts for one ReloadData call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.CommonPages.Payments;
using QuareLix.View.Sys;
using QuareLix.ViewModel.CommonModel;
using Xamarin.Forms;
using CoverPageDetail = QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages.CoverPageDetail;

namespace QuareLix.ViewModel.Mob
{
    public class InvoicesMobViewModel : InvoicesCommonViewModel<CoverPageDetail>
    {
        /// <summary>
        /// Backs InvoiceGraphData; ReloadData sets it, and ShowInvoiceDetails(string) searches it.
        /// </summary>
        private GetCoverPages _allCoverpages;
        /// <summary>
        /// Refilled by ReloadData with every cover page whose mIsPaid is false; PayAllOnline reads
        /// it.
        /// </summary>
        private readonly IList<CoverPageDetail> _unpaidCoverPages = new List<CoverPageDetail>();
        /// <summary>
        /// Set by OnAppearing before a back-navigation reload and cleared at the end of ReloadData,
        /// so it affects only that one pass.
        /// </summary>
        private bool _isBackNavigation;
        /// <summary>
        /// Sum of mOpenAmount over unpaid pages with a positive open amount, computed in
        /// CalculateValueEntries.
        /// </summary>
        private decimal _unpaidAmount;
        /// <summary>
        /// Sum of mAmount over the same pages as _unpaidAmount.
        /// </summary>
        private decimal _totalAmount;

        public GetCoverPages InvoiceGraphData
        {
            get { return _allCoverpages; }
            set { SetProperty(ref _allCoverpages, value, "InvoiceGraphData"); }
        }

        public InvoicesMobViewModel()
        {
            // Entries can be null, so RefreshData strips nulls before looking up the cover-page
            // and info-service objects.
            cgf = new List<ApiBaseObject>
            {
                _apiInterface.LoadData(ApiDataTypes.M_GET_COVER_PAGES),
                _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA),
                _apiInterface.LoadData(ApiDataTypes.M_GET_NEW_INFOSERVICES)
            };
            _defaultPageTag = GlobalSettings.INVOICE_TAG;

            // The can-execute predicate reports the command as unavailable while
            // ProgressVisibility is true.
            PayAllOnlineCommand = new Command(async () =>
            {
                await PayAllOnline();
            }, () => !ProgressVisibility);
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // The flag is saved as false before navigating, so the tutorial opens only on the
            // first visit and that visit loads no data.
            if (MOSetting.FirstRunInvoices)
            {
                MOSetting.FirstRunInvoices.Save(false);
                await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(TutorialType.INVOICES));
            }
            else if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
            }
            else if (!await CheckIfGoToCorrectPage())
            {
                CheckShowAutoLogInfo();

                // Returning to the page only rebuilds the lists from already loaded data, without
                // RefreshData.
                if (IsBack)
                {
                    _isBackNavigation = true;
                    await ReloadData();
                    return;
                }

                await RefreshData();
            }
        }

        public async Task PayAllOnline()
        {
            if (_unpaidCoverPages.Any() && _unpaidAmount > 0)
            {
                // Only the numbers of pages allowing online payment go into the bundle, while the
                // amount is the whole _unpaidAmount from the last ReloadData.
                List<string> cn = _unpaidCoverPages.Where(coverPageDetail => coverPageDetail.mOnlinePayment).Select(coverPageDetail => coverPageDetail.mNumber).ToList();

                await NavigationService.NavigateAsync<PaymentInvoicesCommonPage>(new InvoicesBundle(cn, _unpaidAmount));

                _analyticsService.TrackAction("Click", "Faktury", "faktury lista opłać online");
            }
            else
            {
                // Reached when the last ReloadData found no unpaid page, or when the open amounts
                // of the unpaid pages add up to zero or less.
                await DisplayAlert(Str.NoInvoiceToPaid.Value());
            }
        }

        public async override Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            OnPropertyChanged("IsContentVisible");

            _unpaidCoverPages.Clear();

            // Strips null entries so a failed load is fetched again below instead of being treated
            // as present.
            cgf.RemoveAll(item => item == null);

            ApiBaseObject apiCoverPages = cgf.FirstOrDefault(x => x is GetCoverPages);

            ApiBaseObject apiInfoServices =
                cgf.FirstOrDefault(
                    x => x is GetNewInfoservicesAPI);

            // Only missing objects are fetched; each is added to cgf, so the next refresh finds it
            // there.
            if (apiCoverPages == null || apiInfoServices == null)
            {
                if (apiCoverPages == null)
                {
                    apiCoverPages = new GetCoverPages(LastUsedProduct.mSecondApiId);
                    apiCoverPages = await _apiInterface.GetData(apiCoverPages);

                    cgf.Add(apiCoverPages);
                }

                if (apiInfoServices == null)
                {
                    apiInfoServices = new GetNewInfoservicesAPI(LastUsedProduct.mSecondApiId);
                    apiInfoServices = await _apiInterface.GetData(apiInfoServices);

                    cgf.Add(apiInfoServices);
                }
            }

            await GetData(authInfo);

            // ReloadData then rebuilds all lists from the data now loaded.
            await ReloadData();
        }

        public async override Task ReloadData()
        {
            // The lists are reset first, so a failed load leaves them empty instead of keeping old
            // entries.
            InvoicesPaid = new ObservableCollection<InvoiceEntry<CoverPageDetail>>();
            InvoicesUnpaid = new ObservableCollection<InvoiceEntry<CoverPageDetail>>();

            ValueEntries = new ObservableCollection<LabeledValueItem>();

            _unpaidCoverPages.Clear();

            var coverPagesApi = _apiInterface.LoadData(ApiDataTypes.M_GET_COVER_PAGES) as GetCoverPages;

            var invoicesPaidGroupList = new List<InvoiceEntry<CoverPageDetail>>();
            var invoicesUnPaidGroupList = new List<InvoiceEntry<CoverPageDetail>>();

            // Cached data is accepted even when an error code is set; a null CoverPages is treated
            // as an empty list.
            if (coverPagesApi != null && (coverPagesApi.ApiDataError.ErrorCode == 0 || coverPagesApi.ApiDataError.CachedData))
            {
                foreach (CoverPageDetail item in (coverPagesApi.CoverPages ?? Enumerable.Empty<CoverPageDetail>()))
                {
                    // The month and year are formatted in pl-PL and the first letter is raised to
                    // upper case; the tap command captures this API object and the page number.
                    var itemVm = new InvoiceEntry<CoverPageDetail>
                    {
                        Title = item.mDocumentDate.ToString("MMMM yyyy", new global::System.Globalization.CultureInfo("pl-PL")).FirstLetterToUpper(),
                        Value = Str.MiscCurrency.Value(item.mAmount),
                        Data = item,
                        TapCommand = new Command(async () => await ShowInvoiceDetails(coverPagesApi, item.mNumber))
                    };

                    if(!item.mIsPaid)
                    {
                        _unpaidCoverPages.Add(item);
                        invoicesUnPaidGroupList.Add(itemVm);
                    }
                    else
                    {
                        invoicesPaidGroupList.Add(itemVm);
                    }
                }

                // Both payment buttons depend only on whether any unpaid page exists.
                if (_unpaidCoverPages.Any())
                {
                    DisplayPayOnlineBtn = true;
                    DisplayBankTransferDataButton = true;
                }
                else
                {
                    DisplayPayOnlineBtn = false;
                    DisplayBankTransferDataButton = false;
                }

                InvoiceGraphData = coverPagesApi;

                InvoicesUnpaid = new ObservableCollection<InvoiceEntry<CoverPageDetail>>(invoicesUnPaidGroupList);
                InvoicesPaid = new ObservableCollection<InvoiceEntry<CoverPageDetail>>(invoicesPaidGroupList);

                // Entries are counted per page, so an unpaid page with a zero open amount still
                // clears this flag, even though the totals leave it out.
                AllInvoicesPaid = (invoicesUnPaidGroupList.Count == 0);

                CalculateValueEntries(coverPagesApi, invoicesUnPaidGroupList);
            }
            else
            {
                // On a failed load the buttons and graph data keep their previous values, and
                // ValueEntries stays empty.
                AllInvoicesPaid = false;
            }

            // The second argument is false on back navigation.
            ShowError(coverPagesApi, !_isBackNavigation);

            await CheckAlertsAsync();

            await ShowSurvey();

            _isContentLoaded = true;
            ChangeViewProgressState(false);
            OnPropertyChanged("IsContentVisible");

            // The content-loaded callback is skipped for back-navigation reloads.
            if (!_isBackNavigation)
            {
                CallContentLoaded();
            }

            _isBackNavigation = false;
        }

        /// <summary>
        /// Worked example: unpaid pages with amounts 100 and 50 and open amounts 100 and 20 give
        /// total 150, remaining 120 and an overpayment of |150 − 120| = 30. With no unpaid entries,
        /// a negative account balance such as −40 is shown as an overpayment of 40.
        /// </summary>
        private void CalculateValueEntries(GetCoverPages coverPagesApi,
            List<InvoiceEntry<CoverPageDetail>> invoicesUnPaidGroupList)
        {
            _totalAmount = coverPagesApi.CoverPages?.Where(item => item.mOpenAmount > 0 && !item.mIsPaid).Sum(item => item.mAmount) ?? 0;
            _unpaidAmount = coverPagesApi.CoverPages?.Where(item => item.mOpenAmount > 0 && !item.mIsPaid).Sum(item => item.mOpenAmount) ?? 0;

            decimal bigger = 0;

            if (invoicesUnPaidGroupList.Any())
            {
                bigger = Math.Abs(_totalAmount - _unpaidAmount);
            }
            else
            {
                var apiNewInfo = _apiInterface.LoadData(ApiDataTypes.M_GET_NEW_INFOSERVICES) as GetNewInfoservicesAPI;
                if (apiNewInfo != null &&
                    (apiNewInfo.ApiDataError.ErrorCode == 0 || apiNewInfo.ApiDataError.CachedData))
                {
                    decimal accountBalance = apiNewInfo.AccountBalance;

                    if (accountBalance < 0)
                    {
                        bigger = Math.Abs(accountBalance);
                    }
                }
            }

            ValueEntries.Clear();

            // Total and remaining rows appear only when something is still open; the overpayment
            // row is independent.
            if (_unpaidAmount > 0)
            {
                ValueEntries.Add(new LabeledValueItem(Str.PageInvoicesEntryTotal.Value(), Str.MiscCurrency.Value(_totalAmount)));

                ValueEntries.Add(new LabeledValueItem(Str.PageInvoicesEntryRemaining.Value(),
                    Str.MiscCurrency.Value(_unpaidAmount)));
            }

            if (bigger > 0)
            {
                ValueEntries.Add(new LabeledValueItem(Str.PageInvoicesEntryOverpayment.Value(),
                    Str.MiscCurrency.Value(bigger)));
            }

            OnPropertyChanged("ValueEntries");
        }

        /// <summary>
        /// Opens details only when invoiceId matches a page in _allCoverpages, so it depends on an
        /// earlier ReloadData having set the graph data.
        /// </summary>
        public override async void ShowInvoiceDetails(string invoiceId)
        {
            foreach (CoverPageDetail item in (_allCoverpages.CoverPages ?? Enumerable.Empty<CoverPageDetail>()))
            {
                if (item.mNumber == invoiceId)
                {
                    await ShowInvoiceDetails(_allCoverpages, invoiceId);
                    break;
                }
            }
        }
    }
}
