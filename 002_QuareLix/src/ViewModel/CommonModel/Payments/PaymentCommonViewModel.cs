/*
 * Runs the payment step for unpaid invoices. Prepare takes the amount and invoice ids from an
 * InvoicesBundle, and OnAppearing then either fetches the quick-pay status from the API
 * (RefreshData) or, when coming back, reuses the last response (ReloadData). A successful status
 * with a non-negative fee sets the BLIK and card modes and builds the amount, fee and summary
 * rows, then reselects the payment method last saved in settings. The pay button saves the chosen
 * method and then either opens the regulations page for BLIK or card, or requests a bank transfer
 * link and offers to open it. Both request objects stay in fields, so a later call with auth info
 * authorizes the same request instead of building a new one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.Controls.ListPopUp;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Payments;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.CommonPages.Payments;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel.Payments
{
    public class PaymentCommonViewModel : BaseViewModel
    {
        /// <summary>
        /// Invoice identifiers from the bundle, passed unchanged to the regulations page and to the
        /// transfer request.
        /// </summary>
        protected List<string> _unpaidInvoices;

        // blik
        protected BlikMethodType _blikMethodType = BlikMethodType.UNKNOWN;

        // card
        protected CardMethodType _cardMethodType;
        protected CardItem _cardInfo;

        protected decimal _amountToPaid;
        /// <summary>
        /// -1 means no fee is known yet; every check treats a negative value as no fee, which hides
        /// the fee rows and leaves the summary equal to the amount.
        /// </summary>
        private decimal _rakeOff = -1;
        private FakeDropdownBindingContext _paymentMethodDropDownCtx;

        private ObservableCollection<LabeledValueItem> _labeledPaymentData;

        public ICommand PaymentButtonCommand { get; protected set; }
        /// <summary>
        /// Cached quick-pay status request, replaced by the API response after each call; it is
        /// null until the first RefreshData.
        /// </summary>
        private ManageQuickPayStatusBase _manageQuickPayStatus;
        /// <summary>
        /// Set when a transfer request fails with a general error, so that the next SetAccountCode
        /// retries the transfer instead of going to the base handler.
        /// </summary>
        private bool _isPaymentRequestAuthorize;

        private SetPaymentTransactionBase _setPaymentTransaction;

        public PaymentCommonViewModel()
        {
            // Shows the hint in the secondary colour until a method is picked;
            // OnSelectPaymentMethodSelected then shows the method name in the primary colour.
            PaymentMethodDropDownCtx = new FakeDropdownBindingContext()
            {
                Text = WordingExtension.Value(Str.PaymentMethodSelectorHint),
                TextColor = Common.GetResources<Color>("ColorThemeSecondary"),
                FakeDropCommand = new Command(OnSelectPaymentMethodPressed),
                DisplayBottomLine = true
            };

            PaymentButtonCommand = new Command(PayOnlineClicked);
        }

        public FakeDropdownBindingContext PaymentMethodDropDownCtx
        {
            get { return _paymentMethodDropDownCtx; }
            set { SetProperty(ref _paymentMethodDropDownCtx, value); }
        }

        public PaymentMethod SelectedPaymentMethod { get; set; }

        public override void Prepare(NavigationBundle bundle)
        {
            var invoicesBundle = bundle as InvoicesBundle;
            if (invoicesBundle != null)
            {
                AmountToPaid = invoicesBundle.AmountToPaid;
                _unpaidInvoices = invoicesBundle.UnpaidInvoices;
            }
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            // Coming back from the account code tile only unblocks forward navigation and clears
            // the flag, skipping the base handler and any reload.
            if (IsFromAccountCodeTile)
            {
                NavigationService.IsForwardNavigationBlocked = false;
                IsFromAccountCodeTile = false;
                return;
            }

            await base.OnAppearing(navigationInParams);

            // Back navigation reuses the cached status response, while a fresh visit queries the
            // API again.
            if (IsBack)
            {
                await ReloadData();
            }
            else
            {
                await RefreshData();
            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            // The first call builds the request for a FIX or MOBILE user, a later call with auth
            // info authorizes the existing request, and a later call without it resends the
            // request unchanged.
            if (_manageQuickPayStatus == null)
            {
                _manageQuickPayStatus = ManageQuickPayStatusBase.CreateRequest(_userManager.ActiveUser.IsFixPaymentService ? UserType.FIX : UserType.MOBILE,
                    LastUsedProduct.mSecondApiId, false);
            }
            else if (authInfo != null)
            {
                _manageQuickPayStatus.Authorize(authInfo);
            }

            var response = await _apiInterface.GetData(_manageQuickPayStatus);

            // If the response is not a ManageQuickPayStatusBase, the field becomes null and
            // ReloadData takes its error branch.
            _manageQuickPayStatus = response as ManageQuickPayStatusBase;
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            // Completes at once; the rest of the method runs synchronously.
            await Task.FromResult(false);

            ChangeViewProgressState(true);
            // Only the success path reaches ReloadRestData, which switches the progress state back
            // off; the error branch passes the status object, possibly null, to ShowError.
            if (_manageQuickPayStatus != null && _manageQuickPayStatus.ApiDataError.ErrorCode == 0)
            {
                RakeOff = _manageQuickPayStatus.RakeOff;

                // A negative fee from the service gets an error message instead of payment
                // options.
                if (RakeOff >= 0)
                {
                    SetBlikAndCardType(_manageQuickPayStatus.IsOneClickBlik, _manageQuickPayStatus.IsOneClickCard, _manageQuickPayStatus.CardInfo);

                    ReloadRestData();
                }
                else
                {
                    ShowError(WordingExtension.Value(Str.PAGE_CARDCOMMON_CARD_NO_URL_ERROR));
                }
            }
            else
            {
                ShowError(_manageQuickPayStatus);
            }
        }

        public void ReloadRestData()
        {
            CreatePaymentData();

            // Restores the method saved by PayOnlineClicked by matching its Name against the
            // methods available now; a saved name that is no longer offered is ignored.
            if (!string.IsNullOrEmpty(MOSetting.LastChosenPaymentWay))
            {
                var lastChosen =
                    PaymentMethodManager.GetAvailablePaymentMethods().FirstOrDefault(x => x.Name == MOSetting.LastChosenPaymentWay);

                if (lastChosen != null)
                {
                    OnSelectPaymentMethodSelected(lastChosen);
                }
            }

            ChangeViewProgressState(false);
        }

        public override async Task SetAccountCode(string code)
        {
            // After a failed transfer request, the entered code is used as auth info to retry
            // PayByBankTransfer on the same request object.
            if (_isPaymentRequestAuthorize && _setPaymentTransaction != null)
            {
                AccountCodeTileVisibility = false;
                PayByBankTransfer(code);
            }
            else
            {
                await base.SetAccountCode(code);
            }
        }

        public ObservableCollection<LabeledValueItem> LabeledPaymentData
        {
            get { return _labeledPaymentData; }
            set { SetProperty(ref _labeledPaymentData, value); }
        }

        public decimal RakeOff
        {
            get { return _rakeOff; }
            set
            {
                if (SetProperty(ref _rakeOff, value))
                {
                    OnPropertyChanged(nameof(IsVisibleRakeOff));
                }
            }
        }

        public bool IsVisibleRakeOff
        {
            get { return RakeOff >= 0; }
        }

        public decimal AmountToPaid
        {
            get { return _amountToPaid; }
            set { SetProperty(ref _amountToPaid, value); }
        }

        /// <summary>
        /// Example: an amount of 100.00 with a fee of 1.50 gives 101.50; with the fee at -1 the
        /// summary stays 100.00.
        /// </summary>
        public decimal PaymentSummaryAmount
        {
            get
            {
                if (RakeOff >= 0)
                {
                    return (AmountToPaid + RakeOff);
                }
                return AmountToPaid;
            }
        }

        protected void CreatePaymentData()
        {
            LabeledPaymentData = new ObservableCollection<LabeledValueItem>
            {
                new LabeledValueItem(WordingExtension.Value(Str.PaymentInvoiceAmount), WordingExtension.Value(Str.MiscCurrency, _amountToPaid))
            };

            // The fee and summary rows appear only when a fee is known and the chosen method, if
            // any, is not a bank transfer. The invoice amount row is always present, and the whole
            // collection is replaced on each rebuild.
            if (RakeOff >= 0 && (SelectedPaymentMethod == null || SelectedPaymentMethod?.Method != PaymentMethodType.BANK_TRANSFER))
            {
                LabeledPaymentData.Add(new LabeledValueItem(WordingExtension.Value(Str.PaymentFeeAmount), WordingExtension.Value(Str.MiscCurrency, RakeOff)));
                LabeledPaymentData.Add(new LabeledValueItem(WordingExtension.Value(Str.PaymentSummaryAmount), WordingExtension.Value(Str.MiscCurrency, PaymentSummaryAmount)));
            }
        }

        protected async void PayOnlineClicked()
        {
            if (SelectedPaymentMethod == null)
            {
                await DisplayAlert(WordingExtension.Value(Str.PaymentMethodNoSelected));

                return;
            }

            // Saved before dispatch so that ReloadRestData can preselect this method next time.
            MOSetting.LastChosenPaymentWay.Save(SelectedPaymentMethod.Name);

            switch (SelectedPaymentMethod.Method)
            {
                case PaymentMethodType.BLIK:
                    _analyticsService.TrackAction("Click", "Faktury", "płatności online blik");

                    // BLIK passes the summary amount including the fee, while card passes the card
                    // mode and stored card info and no amount.
                    await NavigationService.NavigateAsync<PaymentRegulationsPage>(
                        new PaymentRegulationsBundle(PaymentMethodType.BLIK, _unpaidInvoices, _blikMethodType, PaymentSummaryAmount),
                        false, true);

                    break;
                case PaymentMethodType.CARD:
                    _analyticsService.TrackAction("Click", "Faktury", "płatności online karta");

                    await NavigationService.NavigateAsync<PaymentRegulationsPage>(
                        new PaymentRegulationsBundle(PaymentMethodType.CARD, _unpaidInvoices, _cardMethodType, _cardInfo),
                        false, true);

                    break;
                case PaymentMethodType.BANK_TRANSFER:
                    _analyticsService.TrackAction("Click", "Faktury", "płatności online przelew");

                    PayByBankTransfer();

                    break;
            }
        }

        public async void PayByBankTransfer(string authInfo = null)
        {
            ChangeViewProgressState(true);
            // Cleared at the start so that only a failure of this attempt routes the next account
            // code back here.
            _isPaymentRequestAuthorize = false;

            // Same reuse pattern as RefreshData; FIX users are identified by account id and others
            // by product id.
            if (_setPaymentTransaction == null)
            {
                if (_userManager.ActiveUser.IsFixPaymentService)
                {
                    _setPaymentTransaction = SetPaymentTransactionBase.CreateRequest(UserType.FIX,
                        _userManager.ActiveUser.CurrentUserAccId,
                        _unpaidInvoices);
                }
                else
                {
                    _setPaymentTransaction = SetPaymentTransactionBase.CreateRequest(UserType.MOBILE,
                        LastUsedProduct.mSecondApiId,
                        _unpaidInvoices);
                }

            }
            else if (authInfo != null)
            {
                _setPaymentTransaction.Authorize(authInfo);
            }

            var response = await _apiInterface.GetData(_setPaymentTransaction);

            // A response of another type leaves null here; the null-conditional checks below then
            // fall to the last branch, which passes null to ShowError.
            _setPaymentTransaction = response as SetPaymentTransactionBase;

            if (_setPaymentTransaction?.ApiDataError.ErrorCode == 0)
            {
                var paymentUrl = _setPaymentTransaction.PaymentLink;

                // A success without a link is reported as an unknown error.
                if (string.IsNullOrEmpty(paymentUrl))
                {
                    await DisplayAlert(WordingExtension.Value(Str.UnknowError));
                }
                else
                {
                    _analyticsService.TrackAction("Click", "Faktury", "płatności online przelew strona BM");
                    // Confirming opens the link outside the app and goes back; cancelling only
                    // records analytics.
                    await DisplayAlertTwoButtons(WordingExtension.Value(Str.InvoicePaymentTransactionPopupTitle),
                        WordingExtension.Value(Str.OK),
                        null,
                        async () =>
                        {
                            _analyticsService.TrackAction("Click", "Faktury",
                                                          "płatności online przelew strona BM tak");
                            PopupButtonTap(paymentUrl);

                            await GoBack();
                        },
                        () =>
                        {
                            _analyticsService.TrackAction("Click", "Faktury",
                                                          "płatności online przelew strona BM anuluj");
                        });
                }
            }
            else if (_setPaymentTransaction?.ApiDataError.ErrorCode == DataModel.Api.ApiErrorCodes.ERROR_INVOICE_WHILE_PAYING)
            {
                // This error code gets its own message and does not set the retry flag.
                await DisplayAlert(WordingExtension.Value(Str.fixInvoicesNotFound));
            }
            else
            {
                // Any other error makes the next SetAccountCode retry the transfer with the code
                // as auth info.
                _isPaymentRequestAuthorize = true;
                ShowError(_setPaymentTransaction);
            }

            ChangeViewProgressState(false);
        }

        public void PopupButtonTap(string paymentUrl)
        {
            // new Uri throws UriFormatException for a string that is not a valid absolute URI; the
            // caller checks only that the link is non-empty.
            Device.OpenUri(new Uri(paymentUrl));
        }

        protected async void OnSelectPaymentMethodPressed()
        {
            var popup = new PaymentListPopUp();
            popup.Init(WordingExtension.Value(Str.PaymentMethodSelectorHint), PaymentMethodManager.GetAvailablePaymentMethods(),
                OnSelectPaymentMethodSelected);

            await NavigationService.PushPopupAsync(popup);
        }

        protected void OnSelectPaymentMethodSelected(PaymentMethod element)
        {
            // The selection is stored and the rows are rebuilt even for null, so clearing the
            // selection brings the fee rows back; the dropdown text changes only for a real
            // method.
            SelectedPaymentMethod = element;
            CreatePaymentData();

            if (element == null)
                return;

            PaymentMethodDropDownCtx.Text = element.Name;
            PaymentMethodDropDownCtx.TextColor = Common.GetResources<Color>("ColorThemePrimary");
        }

        /// <summary>
        /// Called only from ReloadData after a successful status with a non-negative fee;
        /// PayOnlineClicked hands the stored values to the regulations page.
        /// </summary>
        protected void SetBlikAndCardType(bool isBlickOneClick, bool isCardOneClick, CardItem cardItem)
        {
            // BLIK without one-click falls back to CODE, card without one-click to NEW_CARD.
            _blikMethodType = (isBlickOneClick ? BlikMethodType.ONE_CLICK : BlikMethodType.CODE);
            _cardMethodType = (isCardOneClick ? CardMethodType.ONE_CLICK : CardMethodType.NEW_CARD);
            _cardInfo = cardItem;
        }
    }
}
