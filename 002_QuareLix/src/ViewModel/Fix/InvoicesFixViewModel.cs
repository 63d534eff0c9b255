/*
 * Lists the fixed-line invoices of the active account, split into paid and unpaid, with the
 * remaining balance and a pay-all action. RefreshData makes sure invoice, balance and invoice-type
 * dictionary requests exist in cgf, fetching any that are missing, then calls the base GetData and
 * ReloadData. ReloadData builds all collections only from cached results. It fills _unpaidInvoices
 * and _unpaidAmount, and PayAllOnline and the pay button depend on them. OnAppearing shows the
 * tutorial on first run, and otherwise loads from the network or from cache depending on IsBack.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.CommonPages.Payments;
using QuareLix.View.Sys;
using QuareLix.ViewModel.CommonModel;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Fix
{
    public class InvoicesFixViewModel: InvoicesCommonViewModel<InvoiceDetails>
    {
        private List<InvoiceDetails> _allInvoices;
        private decimal _unpaidAmount;

        public List<InvoiceDetails> InvoiceGraphData
        {
            get { return _allInvoices; }
            set { SetProperty(ref _allInvoices, value); }
        }

        /// <summary>
        /// Rebuilt by every ReloadData and holds only invoices with mPaid false; PayAllOnline takes
        /// its invoice numbers from it.
        /// </summary>
        private readonly List<InvoiceDetails> _unpaidInvoices = new List<InvoiceDetails>();

        public InvoicesFixViewModel()
        {
            DisplayBankTransferDataButton = false;
            // Seeded with whatever is already cached, possibly null entries. No dictionary entry
            // is seeded, so the first RefreshData always requests the invoice-type dictionary.
            cgf = new List<ApiBaseObject>
            {
                _apiInterface.LoadData(ApiDataTypes.F_GET_INVOICES),
                _apiInterface.LoadData(ApiDataTypes.F_GET_BALLANCE)
            };
            _defaultPageTag = GlobalSettings.INVOICE_TAG_FIX;
            PayAllOnlineCommand = new Command(async () => await PayAllOnline(), () => !ProgressVisibility);
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        /// <param name="authInfo">The authentication information.</param>
        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            OnPropertyChanged(nameof(IsContentVisible));

            _unpaidInvoices.Clear();
            // Null entries from the constructor or from failed fetches are dropped, so the type
            // checks below see them as missing and request them again.
            cgf.RemoveAll(item => item == null);
            var getIoices = cgf.FirstOrDefault(x => x is GetInvoices);
            var getBalance = cgf.FirstOrDefault(x => x is GetBallance);
            var getDictionary = cgf.FirstOrDefault(x => x is GetDictionary);
            if (getIoices == null || getBalance == null || getDictionary == null)
            {
                if (getIoices == null)
                {
                    getIoices = new GetInvoices(new List<string>
                    {
                        _userManager.ActiveUser.CurrentUserAccId
                    });
                    // The fetched result is added even if null; the next refresh removes and
                    // refetches it.
                    getIoices = await _apiInterface.GetData(getIoices);
                    cgf.Add(getIoices);
                }
                if (getBalance == null)
                {
                    getBalance = new GetBallance(new List<string>
                    {
                        _userManager.ActiveUser.CurrentUserAccId
                    });
                    getBalance = await _apiInterface.GetData(getBalance);
                    cgf.Add(getBalance);
                }
                if (getDictionary == null)
                {
                    getDictionary = new GetDictionary("invoiceType");
                    getDictionary = await _apiInterface.GetData(getDictionary);
                    cgf.Add(getDictionary);
                }
            }

            // The collections are rebuilt by ReloadData from cached results after the base GetData
            // call.
            await GetData(authInfo);
            await ReloadData();
        }
        
        /// <summary>
        /// Pays all invoices
        /// <see cref="InvoicesCommonViewModel{InvoiceDetails}.PayAllOnlineCommand"/>
        /// </summary>
        public async Task PayAllOnline()
        {
            // Uses the same condition that ReloadData uses for the pay button. The amount sent is
            // the account balance, not a sum of invoices: with two unpaid invoices and balance
            // "150,00", both numbers go to the payment page with 150.
            if (_unpaidInvoices.Any() && _unpaidAmount > decimal.Zero)
            {
                List<string> dane = _unpaidInvoices.Where(invoiceDetails => !invoiceDetails.mPaid).Select(invoiceDetails => invoiceDetails.mNumber).ToList();
                await NavigationService.NavigateAsync<PaymentInvoicesCommonPage>(new InvoicesBundle(dane, _unpaidAmount));
                // The analytics event is sent only after the navigation call returns.
                _analyticsService.TrackAction("Click", "Faktury", "faktury lista opłać online");
            }
            else
            {
                await DisplayAlert(Str.NoInvoiceToPaid.Value());
            }
        }

        /// <summary>
        /// Reloads the data from cache.
        /// </summary>
        public override async Task ReloadData()
        {
            // The collections are replaced first, so a failed invoice load leaves them empty
            // rather than showing stale rows.
            ValueEntries = new ObservableCollection<LabeledValueItem>();
            InvoicesPaid = new ObservableCollection<InvoiceEntry<InvoiceDetails>>();
            InvoicesUnpaid = new ObservableCollection<InvoiceEntry<InvoiceDetails>>();
            _unpaidInvoices.Clear();

            var paidEntries = new List<InvoiceEntry<InvoiceDetails>>();
            var unpaidEntries = new List<InvoiceEntry<InvoiceDetails>>();

            var getInvoices = _apiInterface.LoadData(ApiDataTypes.F_GET_INVOICES) as GetInvoices;
            // Data that came with an error code is still shown when it is flagged as cached.
            if (getInvoices != null && 
                (getInvoices.ApiDataError.ErrorCode == 0 || getInvoices.ApiDataError.CachedData))
            {
                var invoices = getInvoices.GetInvoicesList(_userManager.ActiveUser.CurrentUserAccId);
                foreach (var invoiceDetails in invoices)
                {
                    var entry = new InvoiceEntry<InvoiceDetails>
                    {
                        Title = invoiceDetails.mIssueDate?.ToString("MMMM yyyy", new CultureInfo("pl-PL")).FirstLetterToUpper(),
                        Value = Str.MiscCurrency.Value(invoiceDetails.mPaymentAmount),
                        Data = invoiceDetails,
                        TapCommand = new Command(async () => await ShowInvoiceDetails(invoiceDetails))
                    };
                    
                    if (invoiceDetails.mPaid)
                    {
                        paidEntries.Add(entry);
                    }
                    else
                    {
                        _unpaidInvoices.Add(invoiceDetails);
                        unpaidEntries.Add(entry);
                    }
                }
                InvoiceGraphData = invoices;
                InvoicesPaid = new ObservableCollection<InvoiceEntry<InvoiceDetails>>(paidEntries);
                InvoicesUnpaid = new ObservableCollection<InvoiceEntry<InvoiceDetails>>(unpaidEntries);
                // True when no unpaid entry exists, including when the list is empty.
                AllInvoicesPaid = InvoicesUnpaid.Count == 0;

                // Reset before parsing, so a missing or failed balance leaves zero and hides the
                // pay button.
                _unpaidAmount = decimal.Zero;
                var balance = _apiInterface.LoadData(ApiDataTypes.F_GET_BALLANCE) as GetBallance;
                if (balance != null && 
                    (balance.ApiDataError.ErrorCode == 0 || balance.ApiDataError.CachedData))
                {
                    var invBalance = balance.GetBalance( _userManager.ActiveUser.CurrentUserAccId);
                    // A decimal comma is turned into a point before invariant parsing, so "150,00"
                    // becomes 150.00. A null balance or unparsable text makes TryParse fail and
                    // leaves zero, while the row then shows "0,00".
                    decimal.TryParse(invBalance?.Replace(",", "."), NumberStyles.Currency, CultureInfo.InvariantCulture, out _unpaidAmount);
                    ValueEntries.Add(new LabeledValueItem(Str.PageInvoicesEntryRemaining.Value(),
                        Str.MiscCurrency.Value(invBalance ?? "0,00")));
                }
                // Only updated when invoices loaded, so after an invoice load failure the button
                // keeps its previous value.
                DisplayPayOnlineBtn = _unpaidInvoices.Any() && _unpaidAmount > decimal.Zero;
                OnPropertyChanged(nameof(ValueEntries));
            }

            // Called on every path with the invoice result, whether or not its load succeeded.
            ShowError(getInvoices);

            await CheckAlertsAsync();
            await ShowSurvey();
            
            _isContentLoaded = true;
            ChangeViewProgressState(false);
            OnPropertyChanged(nameof(IsContentVisible));
            // The content-loaded callback runs only for fresh loads, not when returning back to
            // this page.
            if (!IsBack)
            {
                CallContentLoaded();
            }
        }

        /// <summary>
        /// Shows the invoice details.
        /// </summary>
        /// <param name="invoiceId">The invoice identifier.</param>
        public override async void ShowInvoiceDetails(string invoiceId)
        {
            // Searches the list set by the last successful ReloadData and opens the first invoice
            // whose mNumber matches; with no match nothing happens.
            foreach (InvoiceDetails invoiceDetails in _allInvoices)
            {
                if (invoiceDetails.mNumber == invoiceId)
                {
                    await ShowInvoiceDetails(invoiceDetails);
                    return;
                }
            }
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            if ((bool) MOSetting.FirstRunInvoices)
            {
                // The flag is saved as false before navigating, so the tutorial shows once, and
                // this appearance loads no data.
                Utils.MOSetting.FirstRunInvoices.Save(false);
                await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(TutorialType.INVOICES));
            }
            else
            {
                // When the check reports a redirect, no data is loaded on this appearance.
                if (await this.CheckIfGoToCorrectPage())
                {
                    return;
                }

                if (IsBack)
                {
                    await ReloadData();
                }
                else
                {
                    await RefreshData();
                }
            }
        }
    }
}
