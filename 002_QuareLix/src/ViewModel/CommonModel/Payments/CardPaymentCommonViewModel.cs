/*
 * Runs a card payment screen that shows one of five content panels, starts card payment
 * transactions and polls the payment status until it ends or times out. Prepare stores the card
 * method, saved card and unpaid invoices, then OnAppearing calls RefreshData, which either asks
 * whether to remember a new card or shows the saved card. MakeOneClick and PayByCard share
 * _setPaymentTransaction: a call without auth info drops it and builds a fresh request, while
 * SetAccountCode calls the same method again with the code so the pending request is authorized
 * instead. A successful one-click charge hands over to CheckPaymentStatus, which owns
 * CancellationToken while it polls.
 */
using System;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Payments;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel.Payments
{
	public class CardPaymentCommonViewModel : BaseViewModel
	{
		/// <summary>
		/// Compared with exact, case-sensitive equality in SetCardIcon; any other issuer text gets
		/// the generic icon.
		/// </summary>
		private const string VISA = "VISA";
		private const string MASTERCARD = "MASTERCARD";
		private const string MAESTRO = "MAESTRO";
		/// <summary>
		/// Set only by Prepare; RefreshData branches on it to choose between the new-card prompt
		/// and the saved-card panel.
		/// </summary>
		private CardMethodType _cardMethodType;
		private bool _successContent;
		private bool _failureContent;
		private bool _rememberCardContent;
		private bool _cardNoUrlContent;
		private bool _checkingStatusContent;
		protected CardItem _cardInfo;
		private string _cardInfoText;
		private string _cardNumberText;
		private string _cardIcon;
		private string _errorDescription;
		/// <summary>
		/// Passed unchanged into every payment request; it stays null if Prepare never received a
		/// PaymentMethodBundle.
		/// </summary>
		private List<string> _unpaidInvoices;
		/// <summary>
		/// Holds the outgoing request and, after each GetData, the response in its place, so a
		/// later authorization retry calls Authorize on the response object.
		/// </summary>
		private SetPaymentTransactionBase _setPaymentTransaction;
		/// <summary>
		/// These flags record which payment method last got an authorization error, so
		/// SetAccountCode knows where to send the entered code; each payment call clears both at
		/// its start.
		/// </summary>
		private bool _isCardOneClickRequestAuthorize = false;
		private bool _isPayByCardRequestAuthorize = false;
		private bool _rememberCardForRequestAuthorize = false;

		/// <summary>
		/// Non-null only while CheckPaymentStatus is polling; the back button uses this to tell
		/// that polling is in progress.
		/// </summary>
		protected CancellationTokenSource CancellationToken { get; set; }

		public ICommand PaymentButtonCommand { get; protected set; }

		public ICommand SuccessButtonCommand { get; protected set; }

		public ICommand PaymentWithAnotherCardButtonCommand { get; protected set; }

		public ICommand CardPaymentAgainCommand { get; protected set; }

		public ICommand CardPaymentGoBackCommand { get; protected set; }

		public ICommand DeactivateCardCommand { get; protected set; }

		public enum CardContentType
		{
			SUCCESS,
			FAILURE,
			REMEMBER_CARD_INFO,
			NO_URL_FAILURE,
			CHECK_STATUS
		}

		public string ErrorDescription
		{
			get
			{
				return this._errorDescription;
			}
			set
			{
				base.SetProperty(ref this._errorDescription, value, "ErrorDescription");
			}
		}

		public string CardIcon
		{
			get
			{
				return this._cardIcon;
			}
			set
			{
				base.SetProperty(ref this._cardIcon, value, "CardIcon");
			}
		}

		public bool RememberCardContent
		{
			get
			{
				return this._rememberCardContent;
			}
			set
			{
				base.SetProperty(ref this._rememberCardContent, value, "RememberCardContent");
			}
		}

		public bool CardNoUrlContent
		{
			get
			{
				return this._cardNoUrlContent;
			}
			set
			{
				base.SetProperty(ref this._cardNoUrlContent, value, "CardNoUrlContent");
			}
		}

		public bool CheckingStatusContent
		{
			get
			{
				return this._checkingStatusContent;
			}
			set
			{
				base.SetProperty(ref this._checkingStatusContent, value, "CheckingStatusContent");
			}
		}

		public string CardInfoText
		{
			get
			{
				return this._cardInfoText;
			}
			set
			{
				base.SetProperty(ref this._cardInfoText, value, "CardInfoText");
			}
		}

		public string CardNumberText
		{
			get
			{
				return this._cardNumberText;
			}
			set
			{
				base.SetProperty(ref this._cardNumberText, value, "CardNumberText");
			}
		}

		public bool FailureContent
		{
			get
			{
				return this._failureContent;
			}
			set
			{
				base.SetProperty(ref this._failureContent, value, "FailureContent");
			}
		}

		public bool SuccessContent
		{
			get
			{
				return this._successContent;
			}
			set
			{
				base.SetProperty(ref this._successContent, value, "SuccessContent");
			}
		}

		/// <summary>
		/// Only the one-click command sends no auth info, so each tap starts a new transaction;
		/// paying with another card never remembers the card; paying again returns to the
		/// saved-card panel.
		/// </summary>
		public CardPaymentCommonViewModel()
		{
            SuccessButtonCommand = new Command(SuccessButtonClicked);

			PaymentButtonCommand = new Command(async delegate ()
			{
                await MakeOneClick();
            });

            CardPaymentGoBackCommand = new Command(async delegate ()
			{
				await RemovePreviousPageFromNavigationStackAndGoBack();
			});

            DeactivateCardCommand = new Command(DeactivateCardCommon);

            PaymentWithAnotherCardButtonCommand = new Command(async delegate ()
            {
                await PayByCard(false);
            });

            CardPaymentAgainCommand = new Command(delegate ()
			{
                ShowContent(CardContentType.REMEMBER_CARD_INFO);
            });
		}

		/// <summary>
		/// A bundle of any other type leaves the stored card method, card and invoices as they
		/// were.
		/// </summary>
		public override void Prepare(NavigationBundle bundle)
		{
			PaymentMethodBundle paymentMethodBundle = bundle as PaymentMethodBundle;
			if (paymentMethodBundle != null)
			{
				this._cardMethodType = paymentMethodBundle.CardMethodType;
				this._cardInfo = paymentMethodBundle.CardItem;
				this._unpaidInvoices = paymentMethodBundle.UnpaidInvoices;
			}
		}

		/// <summary>
		/// Runs only after the user confirms; the result alert and the navigation back happen
		/// whether deactivation succeeded or failed.
		/// </summary>
		private async void DeactivateCardCommon()
		{
            await DisplayAlertTwoButtons(WordingExtension.Value(Str.PAGE_CARDCOMMON_DELETE_CARD_INFORMATION), WordingExtension.Value(Str.Yes), WordingExtension.Value(Str.No), async () =>
            {
                ChangeViewProgressState(true);

                bool deactivationResult = await DeactivateCard();

				await DisplayAlert(deactivationResult ?
                                   WordingExtension.Value(Str.PAGE_CARDCOMMON_DELETE_CARD_SUCCESS) :
                                   WordingExtension.Value(Str.PAGE_CARDCOMMON_DELETE_CARD_ERROR));
                
                RemovePreviousPageFromNavigationStack();

                await RemovePreviousPageFromNavigationStackAndGoBack();

                ChangeViewProgressState(false);
            }, null);
		}

		/// <summary>
		/// Passes false so the cached data is refreshed without switching to the success panel,
		/// then alerts and returns to the invoice page.
		/// </summary>
		protected async Task CheckingPaymentStatusTimeOut()
		{
			await UpdateData(false);
            await DisplayAlert(WordingExtension.Value(Str.INFO_CHECKING_PAYMENT_STATUS_FAILED));
            App.ShowMainScreen<InvoicePage>();
		}
        
        /// <summary>
        /// Returns false on every path. When polling is active, cancelling makes the loop in
        /// CheckPaymentStatus stop at its next check, after which it goes through its timeout path.
        /// </summary>
        public override bool HardwareButtons_BackPressed()
        {
            if (this.SuccessContent)
            {
                App.ShowMainScreen<InvoicePage>();
                return false;
            }

            if (this.CancellationToken != null)
            {
                this.CancellationToken.Cancel();
                App.ShowMainScreen<InvoicePage>();
                return false;
            }

            RemovePreviousPageFromNavigationStackAndGoBack();
            return false;
        }

        protected virtual void SuccessButtonClicked(object obj)
        {
            App.ShowMainScreen<InvoicePage>();
        }

		/// <summary>
		/// An empty or null authInfo always discards the previous transaction, so a new one-click
		/// request (OneClickType.T) is built. A non-empty code reuses the pending request and only
		/// authorizes it.
		/// </summary>
		public async Task MakeOneClick(string authInfo = null)
		{
			this.ChangeViewProgressState(true);
            if (string.IsNullOrEmpty(authInfo))
            {
                if (_setPaymentTransaction != null)
                {
                    _setPaymentTransaction = null;//to generate new TranId
                }
            }
			_isCardOneClickRequestAuthorize = false;
			_isPayByCardRequestAuthorize = false;
            if (_setPaymentTransaction == null)
			{
				// Fix-service users are billed by their current account id; all others by the last
				// used product's id.
				if (_userManager.ActiveUser.IsFixPaymentService)
				{
                    _setPaymentTransaction = SetPaymentTransactionBase.CreateRequest(UserType.FIX, _userManager.ActiveUser.CurrentUserAccId, _unpaidInvoices, new PaymentMethodType?(PaymentMethodType.CARD), null, new OneClickType?(OneClickType.T), null);
				}
				else
				{
                    _setPaymentTransaction = SetPaymentTransactionBase.CreateRequest(UserType.MOBILE, LastUsedProduct.mSecondApiId, _unpaidInvoices, new PaymentMethodType?(PaymentMethodType.CARD), null, new OneClickType?(OneClickType.T), null);
				}
			}
            else if (authInfo != null)
            {
                _setPaymentTransaction.Authorize(authInfo);
            }
			ApiBaseObject apiBaseObject = await this._apiInterface.GetData(_setPaymentTransaction);
            _setPaymentTransaction = apiBaseObject as SetPaymentTransactionBase;
			
			// Error code 0 with SUCCESS hands over to CheckPaymentStatus, which turns the progress
			// state off itself. That is why this branch returns early.
			if (_setPaymentTransaction.ApiDataError.ErrorCode == 0)
			{
				if (_setPaymentTransaction.Status == PaymentStatusType.SUCCESS)
				{
					this.CheckPaymentStatus(_setPaymentTransaction.PaymentId);
					return;
				}
				else
				{
					this.ShowContent(CardContentType.FAILURE, null);
				}
			}
			else if (_setPaymentTransaction.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED ||
                     _setPaymentTransaction.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE ||
                     _setPaymentTransaction.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE)
			{
				// Marks this method as the one waiting for a code, so SetAccountCode calls
				// MakeOneClick again with it.
				_isCardOneClickRequestAuthorize = true;
                ShowError(_setPaymentTransaction);
			}
			else
			{
				this.ShowContent(CardContentType.FAILURE, null);
			}
			// Reached on every path except the SUCCESS hand-over, so the progress state is cleared
			// for the failure and authorization-error results.
			this.ChangeViewProgressState(false);
		}

		/// <summary>
		/// rememberCard picks OneClickType.T or N for a new request. As in MakeOneClick, an empty
		/// authInfo forces a fresh request, and a code only authorizes the pending one.
		/// </summary>
		public async Task PayByCard(bool rememberCard, string authInfo = null)
		{
			this.ChangeViewProgressState(true);
			_isPayByCardRequestAuthorize = false;
			_isCardOneClickRequestAuthorize = false;
			if (string.IsNullOrEmpty(authInfo))
			{
				if (_setPaymentTransaction != null)
				{
					_setPaymentTransaction = null;//to generate new TranId
				}
			}
			if (_setPaymentTransaction == null)
			{
				if (_userManager.ActiveUser.IsFixPaymentService)
				{
                    _setPaymentTransaction = SetPaymentTransactionBase.CreateRequest(UserType.FIX, _userManager.ActiveUser.CurrentUserAccId, _unpaidInvoices, new PaymentMethodType?(PaymentMethodType.CARD), null, new OneClickType?(rememberCard ? OneClickType.T : OneClickType.N), null);
				}
				else
				{
                    _setPaymentTransaction = SetPaymentTransactionBase.CreateRequest(UserType.MOBILE, LastUsedProduct.mSecondApiId, _unpaidInvoices, new PaymentMethodType?(PaymentMethodType.CARD), null, new OneClickType?(rememberCard ? OneClickType.T : OneClickType.N), null);
				}
			}
			else if (authInfo != null)
			{
				_setPaymentTransaction.Authorize(authInfo);
			}
			ApiBaseObject apiBaseObject = await this._apiInterface.GetData(_setPaymentTransaction);
			_setPaymentTransaction = apiBaseObject as SetPaymentTransactionBase;
			
			// A link to open is needed as well as SUCCESS. Without it the page cannot be shown,
			// and the NO_URL_FAILURE content appears instead.
			if (_setPaymentTransaction.ApiDataError.ErrorCode == 0 &&
			    _setPaymentTransaction.Status == PaymentStatusType.SUCCESS &&
			    !string.IsNullOrEmpty(_setPaymentTransaction.PaymentLink))
			{
				// Captured before the dialog because the OK callback runs later, after
				// _setPaymentTransaction may have been replaced.
				string paymentUrl = _setPaymentTransaction.PaymentLink;
                this._analyticsService.TrackAction("Click", "Faktury", "płatności online karta strona BM", null);
				await DisplayAlertTwoButtons(WordingExtension.Value(Str.PAGE_CARDCOMMON_TRANSACTION_POPUP_TITLE),
					WordingExtension.Value(Str.OK),
					WordingExtension.Value(Str.CANCEL),
					delegate()
					{
                        this._analyticsService.TrackAction("Click", "Faktury", "płatności online karta strona BM tak", null);
						// Opens the payment link outside the app; paying then happens in the
						// browser, not on this screen.
						Device.OpenUri(new Uri(paymentUrl));
					},
					delegate()
					{
                        this._analyticsService.TrackAction("Click", "Faktury", "płatności online karta strona BM anuluj", null);
                    }, string.Empty, null,
	                delegate()
	                {
		                // Last callback passed to the dialog; it navigates to the invoice page.
		                App.ShowMainScreen<InvoicePage>();
	                }
                );
			}
			else if (_setPaymentTransaction.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED ||
                     _setPaymentTransaction.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE ||
                     _setPaymentTransaction.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE)
			{
				_isPayByCardRequestAuthorize = true;
				// Stored so SetAccountCode can pass the same choice back. With a code the pending
				// request is reused, so the flag only matters when a fresh request is built.
				_rememberCardForRequestAuthorize = rememberCard;
				ShowError(_setPaymentTransaction);
			}
			else
			{
				// Unlike MakeOneClick, every other outcome here, including success without a link,
				// shows the no-URL panel rather than the failure panel.
				this.ShowContent(CardContentType.NO_URL_FAILURE, null);
			}
			this.ChangeViewProgressState(false);
		}

		/// <summary>
		/// Always sends LastUsedProduct.mSecondApiId, even for fix-service users. It returns true
		/// only when the response has the expected type, a zero error code and the deactivation
		/// flag set; otherwise it returns false.
		/// </summary>
		public async Task<bool> DeactivateCard()
		{
            ManageQuickPayStatusBase request = ManageQuickPayStatusBase.CreateRequest((_userManager.ActiveUser.IsFixPaymentService? UserType.FIX : UserType.MOBILE),
                                                                                      LastUsedProduct.mSecondApiId,
                                                                                      true);

			ApiBaseObject apiBaseObject = await this._apiInterface.GetData(request);
            ManageQuickPayStatusBase output = apiBaseObject as ManageQuickPayStatusBase;
			if (output != null && 
			    output.ApiDataError.ErrorCode == 0 && 
			    output.IsDeactivateCardSuccess)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A code is routed back into a payment only while that method's flag is set and a
		/// transaction is pending; in every other case the base handling applies.
		/// </summary>
		public override async Task SetAccountCode(string code)
		{
			if (_isCardOneClickRequestAuthorize && _setPaymentTransaction!=null)
			{
				// Hides the code tile before the payment call runs again, because that call may
				// raise a new authorization error and show it again.
				AccountCodeTileVisibility = false;
				await this.MakeOneClick(code);
			}
			else if (_isPayByCardRequestAuthorize && _setPaymentTransaction!=null)
			{
				AccountCodeTileVisibility = false;
				await this.PayByCard(_rememberCardForRequestAuthorize, code);
			}
			else
			{
				await base.SetAccountCode(code);
			}
		}

		/// <summary>
		/// Started without being awaited from MakeOneClick. It switches to the checking panel and
		/// clears the progress state first. With an empty paymentId nothing is polled and the
		/// checking panel stays shown.
		/// </summary>
		protected async void CheckPaymentStatus(string paymentId)
		{
			ShowContent(CardContentType.CHECK_STATUS);
			ChangeViewProgressState(false);
			if (!string.IsNullOrEmpty(paymentId))
			{
				// The token source cancels itself after the configured timeout. That ends the
				// loop, which then runs the timeout handling.
				CancellationToken = new CancellationTokenSource(GlobalSettings.CardPaymentStatusCheckingTimeOut.Value);
                // The first check comes after 3 seconds and later checks every 5 seconds. With a
                // 20-second timeout, for example, the checks fall at about 3, 8, 13 and 18
                // seconds, plus request time.
                await Task.Delay(3 * 1000);
                while (CancellationToken!=null && !CancellationToken.IsCancellationRequested)
				{
					var getPaymentStatus = GetPaymentStatusBase.CreateRequest((this._userManager.ActiveUser.IsFixPaymentService ? UserType.FIX : UserType.MOBILE), paymentId, LastUsedProduct.mSecondApiId);

					ApiBaseObject apiBaseObject = await _apiInterface.GetData(getPaymentStatus);
                    var paymentStatus = apiBaseObject as GetPaymentStatusBase;
					// A nonzero error code is not final; the loop waits and asks again until the
					// token cancels.
					if (paymentStatus.ApiDataError.ErrorCode == 0)
					{
                        if (paymentStatus.Status == PaymentStatusType.COMPLETED ||
                            paymentStatus.Status == PaymentStatusType.CANCELED)
                        {
                            if (paymentStatus.Status == PaymentStatusType.COMPLETED)
                            {
                                await UpdateData();
                            }
                            else
                            {
                                ShowContent(CardContentType.FAILURE, paymentStatus.StatusDescription);
                            }
                            // Cleared so the back button no longer treats polling as active once a
                            // final status has arrived.
                            CancellationToken = null;
                            ChangeViewProgressState(false);
                            return;
                        }
					}
					await Task.Delay(5 * 1000);
				}
				CancellationToken = null;
                await CheckingPaymentStatusTimeOut();
			}
			ChangeViewProgressState(false);
		}

		/// <summary>
		/// Drops the cached invoice and balance data (fix) or cover pages and info services
		/// (mobile), then fetches them again so the other screens show the paid state. The success
		/// panel appears only after both fetches finish.
		/// </summary>
		protected async Task UpdateData(bool showSuccessContent = true)
		{
			if (this._userManager.ActiveUser.IsFixPaymentService)
			{
				await this._apiInterface.InvalidateCache(new ApiDataTypes[]
				{
                    ApiDataTypes.F_GET_INVOICES,
                    ApiDataTypes.F_GET_BALLANCE
                });
                await this._apiInterface.GetData(new GetInvoices(new List<string>
				{
					this._userManager.ActiveUser.CurrentUserAccId
				}));
                await this._apiInterface.GetData(new GetBallance(new List<string>
				{
					this._userManager.ActiveUser.CurrentUserAccId
				}));
			}
			else
			{
				await this._apiInterface.InvalidateCache(new ApiDataTypes[]
				{
                    ApiDataTypes.M_GET_COVER_PAGES,
                    ApiDataTypes.M_GET_NEW_INFOSERVICES
                });
                await this._apiInterface.GetData(new GetCoverPages(LastUsedProduct.mSecondApiId, null, null));

                await this._apiInterface.GetData(new GetNewInfoservicesAPI(LastUsedProduct.mSecondApiId));
            }
			if (showSuccessContent)
			{
				ShowContent(CardContentType.SUCCESS);
			}
		}

		/// <summary>
		/// The Yes and No callbacks start PayByCard without awaiting it, so the dialog returns
		/// before the payment request completes. The last callback goes back instead of paying.
		/// </summary>
		private async void PayByNewCard()
		{
			await DisplayAlertTwoButtons(WordingExtension.Value(Str.PAGE_CARDCOMMON_REMEMBER_CARD_MESSAGE),
                                   WordingExtension.Value(Str.Yes),
                                   WordingExtension.Value(Str.No),
				delegate()
				{
                    this._analyticsService.TrackAction("Click", "Faktury", "płatności online karta zapamiętaj", null);
                    this.PayByCard(true);
				},
				delegate()
				{
					this.PayByCard(false);
				}, WordingExtension.Value(Str.PAGE_CARDCOMMON_REMEMBER_CARD_TITLE),
					async delegate() {
						await RemovePreviousPageFromNavigationStackAndGoBack();
					});
		}

		/// <summary>
		/// Skipping the refresh when returning from the code tile or going back keeps the screen
		/// from prompting again or restarting the payment.
		/// </summary>
		internal override async Task OnAppearing(object lNavigationInParams)
		{
			await base.OnAppearing(lNavigationInParams);
			if (IsFromAccountCodeTile)
			{
				this.IsFromAccountCodeTile = false;
				return;
			}
			if (this.IsBack)
			{
				return;
			}
			await this.RefreshData(null);
		}

		/// <summary>
		/// authInfo is ignored. NEW_CARD shows the remember-card prompt; ONE_CLICK fills in the
		/// saved-card panel and clears the progress state.
		/// </summary>
		public override async Task RefreshData(string authInfo = null)
		{
			await Task.FromResult(false);
			this.ChangeViewProgressState(true);
			if (this._cardMethodType == CardMethodType.NEW_CARD)
			{
				this.PayByNewCard();
				return;
			}
			if (this._cardMethodType == CardMethodType.ONE_CLICK)
			{
				SetCardInfo();
			}
		}

		/// <summary>
		/// With no saved card, a generic text and icon are shown (an empty issuer matches none) and
		/// CardNumberText keeps its old value. Otherwise the stored digits follow twelve masked
		/// ones, e.g. "1234" gives "**** **** **** 1234".
		/// </summary>
		public void SetCardInfo()
		{
			if (_cardInfo == null)
			{
				CardInfoText = WordingExtension.Value(Str.PAGE_CARDCOMMON_CARD_INFO);
				SetCardIcon(string.Empty);
			}
			else
			{
				CardInfoText = string.Format(WordingExtension.Value(Str.PAGE_CARDCOMMON_YOUR_CARD_INFO), _cardInfo.Issuer);
				CardNumberText = "**** **** **** "+_cardInfo.CardNumber;
				SetCardIcon(_cardInfo.Issuer);
			}
			ShowContent(CardContentType.REMEMBER_CARD_INFO);
			ChangeViewProgressState(false);
		}

		private void SetCardIcon(string issuer)
		{
			if (issuer == VISA)
			{
				CardIcon = "visa";
				return;
			}
			if (issuer == MASTERCARD)
			{
				CardIcon = "mastercard";
				return;
			}
			if (issuer == MAESTRO)
			{
				CardIcon = "maestro";
				return;
			}
			CardIcon = "Payment_card";
		}

		/// <summary>
		/// Hides all five panels before showing the requested one, so at most one flag is true
		/// after the call. ErrorDescription changes only for FAILURE, where null falls back to the
		/// default authorization-failure text.
		/// </summary>
		protected void ShowContent(CardContentType contentType, string errorDescription = null)
		{
			this.SuccessContent = false;
			this.FailureContent = false;
			this.RememberCardContent = false;
			this.CardNoUrlContent = false;
			this.CheckingStatusContent = false;
			switch (contentType)
			{
			case CardContentType.SUCCESS:
				this.SuccessContent = true;
				return;
			case CardContentType.FAILURE:
				ErrorDescription = errorDescription ?? WordingExtension.Value(Str.PAGE_CARDCOMMON_AUTH_FAILURE);
				this.FailureContent = true;
				return;
			case CardContentType.REMEMBER_CARD_INFO:
				this.RememberCardContent = true;
				return;
			case CardContentType.NO_URL_FAILURE:
				this.CardNoUrlContent = true;
				return;
			case CardContentType.CHECK_STATUS:
				this.CheckingStatusContent = true;
				return;
			default:
				return;
			}
		}
	}
}
