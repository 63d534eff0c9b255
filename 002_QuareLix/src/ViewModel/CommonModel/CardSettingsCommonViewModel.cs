/*
 * Base view model for a payment-card settings page: it shows the stored card and lets the user
 * remove it behind a confirmation. A subclass loads the card data, passes the API status to
 * SetCardInfo to fill the bound texts and icon, and supplies the removal call through
 * DeactivateCard. The removal result decides between a success and an error alert, and the page
 * then navigates back either way.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel
{
    public abstract class CardSettingsCommonViewModel : BaseViewModel
    {
        private const string VISA = "VISA";
        private const string MASTERCARD = "MASTERCARD";
        private const string MAESTRO = "MAESTRO";

        private string _cardInfoText;
        private string _cardNumberText;
        private string _cardIcon;
        private bool _rememberCardContent;

        public ICommand GoBackButtonCommand { get; protected set; }
        public ICommand DeactivateCardCommand { get; protected set; }
        public string CardInfoText { get { return _cardInfoText; } set { SetProperty(ref _cardInfoText, value); } }
        public string CardNumberText { get { return _cardNumberText; } set { SetProperty(ref _cardNumberText, value); } }
        public string CardIcon { get { return _cardIcon; } set { SetProperty(ref _cardIcon, value); } }
        public bool RememberCardContent { get { return _rememberCardContent; } set { SetProperty(ref _rememberCardContent, value); } }

        public CardSettingsCommonViewModel()
        {
            GoBackButtonCommand = new Command(async () => await GoBack());
            DeactivateCardCommand = new Command(DeactivateCardCommon);
        }

        /// <summary>
        /// This is async void because a Command takes a plain Action. Exceptions from
        /// DeactivateCard are not caught here.
        /// </summary>
        private async void DeactivateCardCommon()
        {
            await DisplayAlertTwoButtons(WordingExtension.Value(Str.PAGE_CARDCOMMON_DELETE_CARD_INFORMATION),
                WordingExtension.Value(Str.Yes),
                WordingExtension.Value(Str.No),
                async () =>
                {
                    _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia usuwanie karty usuń");
                    ChangeViewProgressState(true);
                    // Progress stays visible across the call, the result alert and the back
                    // navigation, and is hidden only after all three finish.
                    bool manageQuickPayStatus = await DeactivateCard();
                    await DisplayAlert(manageQuickPayStatus ? WordingExtension.Value(Str.PAGE_CARDCOMMON_DELETE_CARD_SUCCESS) : WordingExtension.Value(Str.PAGE_CARDCOMMON_DELETE_CARD_ERROR));
                    await GoBack();
                    ChangeViewProgressState(false);
                });
        }

        /// <summary>
        /// On a return (IsBack) the shown card data is kept and not refreshed.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            if (IsBack)
            {
                return;
            }
            await RefreshData(null);
        }

        protected void SetCardInfo(ApiBaseObject manageQuickPayStatus, bool isCardRemember, CardItem cardInfo)
        {
            ChangeViewProgressState(true);

            // Error code 0 counts as success. Any other code is passed to ShowError, and the card
            // fields keep their previous values.
            if (manageQuickPayStatus.ApiDataError.ErrorCode == 0)
            {
                if (isCardRemember)
                {
                    // A remembered flag with no card details shows a generic title. SetCardIcon
                    // then gets an empty issuer and falls back to the default icon. CardNumberText
                    // is not reset in this branch.
                    if (cardInfo == null)
                    {
                        CardInfoText = WordingExtension.Value(Str.PAGE_CARDSETTINGS_REMEMBER_CARD_TITLE);
                        SetCardIcon(string.Empty);
                    }
                    else
                    {
                        CardInfoText = cardInfo.Issuer;
                        // Prefixes the value with three masked groups. For example, CardNumber
                        // "1234" displays as "**** **** **** 1234".
                        CardNumberText = "**** **** **** " + cardInfo.CardNumber;
                        SetCardIcon(cardInfo.Issuer);
                    }
                    RememberCardContent = true;
                }
                else
                {
                    RememberCardContent = false;
                }
            }
            else
            {           
                ShowError(manageQuickPayStatus);
            }
            ChangeViewProgressState(false);
        }

        public abstract Task<bool> DeactivateCard();

        private void SetCardIcon(string issuer)
        {
            // Matches the issuer exactly and case-sensitively. For example, "VISA" gives "visa",
            // but "Visa" or an empty string gives "Payment_card".
            switch(issuer)
            {
                case VISA:
                    CardIcon = "visa";
                    break;
                case MASTERCARD:
                    CardIcon = "mastercard";
                    break;
                case MAESTRO:
                    CardIcon = "maestro";
                    break;
                default:
                    CardIcon = "Payment_card";
                    break;
            }
        }
    }
}
