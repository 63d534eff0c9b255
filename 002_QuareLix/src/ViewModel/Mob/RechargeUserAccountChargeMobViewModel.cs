/*
 * Drives the page where a user sets up or edits a phone top-up and then sends it. Prepare takes
 * the target RechargeUser and contract type from the navigation bundle, and ReloadData fills the
 * bound fields from that user. The recharge command validates the number, amount and e-mail,
 * copies them back onto that shared model, and then takes one of two paths. The online path opens
 * a payment page in the browser. The contract path fetches product data, checks a settings service
 * and sends a product modification order, which can wait for an access code that arrives later
 * through SetAccountCode. When a recharge goes through, the entry is saved to the local database
 * and the e-mail and amount are kept as encrypted settings.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.UserLayer;
using QuareLix.Helpers;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Mob;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
    /// <summary>
    /// Page state for a single recharge form. mUserToRecharge is the one model that every step
    /// reads and writes: ReloadData, the radio group, validation, Recharge and the save methods all
    /// use it.
    /// </summary>
    public class RechargeUserAccountChargeMobViewModel : BaseViewModel
    {
        /// <summary>
        /// Raw e-mail box text. ValidateEmail checks it, and Recharge and
        /// SaveRechargeEmailAndAmount read it.
        /// </summary>
        private string _RUEmailBoxText = string.Empty;
        public string bRUEmailBoxText
        {
            get
            {
                return _RUEmailBoxText;
            }
            set
            {
                SetProperty(ref _RUEmailBoxText, value);
            }
        }

        /// <summary>
        /// Amount choices shown in the popup list. PopulateComboBox replaces the whole collection
        /// on each reload.
        /// </summary>
        private ObservableCollection<RechargeValueSpinnerItem> _valueSpinnerItems = new ObservableCollection<RechargeValueSpinnerItem>();
        public ObservableCollection<RechargeValueSpinnerItem> bValueSpinnerItems
        {
            get
            {
                return _valueSpinnerItems;
            }
            set
            {
                SetProperty(ref _valueSpinnerItems, value);
            }
        }

        /// <summary>
        /// Text of the custom-amount box. GetAmount and ValidateAmount read it only while the
        /// selected item has ShouldDisplayCustomAmountControl set.
        /// </summary>
        private string _RUAmountNumberBoxText = string.Empty;
        public string bRUAmountNumberBoxText
        {
            get
            {
                return _RUAmountNumberBoxText;
            }
            set
            {
                SetProperty(ref _RUAmountNumberBoxText, value);
            }
        }

        private string _rechargesPageTitle = string.Empty;
        public string bRechargesPageTitle
        {
            get
            {
                return _rechargesPageTitle;
            }
            set
            {
                SetProperty(ref _rechargesPageTitle, value);
            }
        }

        /// <summary>
        /// Number as typed. It is passed through CleanPhoneFormat before it is validated or stored.
        /// </summary>
        private string _RUUserNumberBoxText = string.Empty;
        public string bRUUserNumberBoxText
        {
            get
            {
                return _RUUserNumberBoxText;
            }
            set
            {
                SetProperty(ref _RUUserNumberBoxText, value);
            }
        }

        /// <summary>
        /// Label of the chosen amount as shown on the page. In the prepaid case GetDataFromUser
        /// sets it straight from the stored default amount.
        /// </summary>
        private string _pageRechargeProcessValue = string.Empty;
        public string PageRechargeProcessValue
        {
            get
            {
                return _pageRechargeProcessValue;
            }
            set
            {
                SetProperty(ref _pageRechargeProcessValue, value);
            }
        }

        /// <summary>
        /// Header card for an existing entry. ReloadData first resets it to an empty context, and
        /// InitRechargeUserFrame fills it only when an entry is being edited.
        /// </summary>
        RechargeUserCtx _rechargeUserFrame;
        public RechargeUserCtx bRechargeUserFrame
        {
            get
            {
                return _rechargeUserFrame;
            }
            set
            {
                SetProperty(ref _rechargeUserFrame, value);
            }
        }

        public bool bIsContactChooserVisible
        {
            get
            {
                return _isContactChooserVisible;
            }
            set
            {
                SetProperty(ref _isContactChooserVisible, value);
            }
        }

        public bool bIsMailFieldVisible
        {
            get
            {
                return _isMailFieldVisible;
            }
            set
            {
                SetProperty(ref _isMailFieldVisible, value);
            }
        }

        public bool bIsRechargeTypeChooserVisible
        {
            get
            {
                return _isRechargeTypeChooserVisible;
            }
            set
            {
                SetProperty(ref _isRechargeTypeChooserVisible, value);
            }
        }

        public bool bIsCustomAmountFieldVisible
        {
            get
            {
                return _isCustomAmountFieldVisible;
            }
            set
            {
                SetProperty(ref _isCustomAmountFieldVisible, value);
            }
        }

        public bool bCanDeleteUserEntry
        {
            get
            {
                return _canDeleteUserEntry;
            }
            set
            {
                SetProperty(ref _canDeleteUserEntry, value);
            }
        }

        /// <summary>
        /// The form fields show only after a recharge type is picked. OnRechargeTypeChosen raises
        /// the change notification for this property, because it has no setter of its own.
        /// </summary>
        public bool bAreFieldsVisible
        {
            get
            {
                return RadioGroup.Selected != null;
            }
        }

        /// <summary>
        /// mProductModOrder stays non-null only while a modification order waits for an access
        /// code. SetAccountCode uses that to choose between resending the order and starting the
        /// contract check again. mProductsData keeps the last product data so the resend can find
        /// the recharge product.
        /// </summary>
        private RechargeUser mUserToRecharge;
        private MobileContractType mContractType;
        private bool _isNewUser;
        private bool _IsPrepaid;
        private bool _isMailFieldVisible;
        private bool _canDeleteUserEntry;
        private bool _isContactChooserVisible;
        private bool _isCustomAmountFieldVisible;
        private bool _isRechargeTypeChooserVisible;
        private RechargeValueSpinnerItem _selectedSpinnerItem;
        private ProductModificationOrder mProductModOrder;
        private GetProductData mProductsData;

        public bool bIsPrepaid
        {
            get
            {
                return _IsPrepaid;
            }
            set
            {
                SetProperty(ref _IsPrepaid, value);
            }
        }
        public ICommand bRechargeCommand { get; protected set; }
        public ICommand bDeleteCommand { get; protected set; }
        public ICommand RechargeValueSpinnerPressed { get; protected set; }

        /// <summary>
        /// Holds the choice between the web and the contract (Api) recharge. A null selection means
        /// nothing has been picked yet.
        /// </summary>
        public RadioGroup<RechargeType?> RadioGroup { get; } = new RadioGroup<RechargeType?>();

        /// <summary>
        /// cgf holds a single GetProductData request for the last used product.
        /// RechargeFromContractService always sends cgf[0]. Wiring the radio group handler here
        /// means every later selection updates mUserToRecharge.mIsContractRecharge and the e-mail
        /// field visibility.
        /// </summary>
        public RechargeUserAccountChargeMobViewModel()
        {
            cgf = new List<ApiBaseObject> { new GetProductData(LastUsedProduct.mSecondApiId) };

            _defaultPageTag = GlobalSettings.RECHARGE_USER_TAG;

            bRechargeCommand = new Command(async () => await Recharge());
            bDeleteCommand = new Command(DeleteUserEntry);
            RechargeValueSpinnerPressed = new Command(OnRechargeValueSpinnerPressed);

            RadioGroup.OnRadioSelectionChanged += OnRechargeTypeChosen;

            Refreshing(false);
        }

        /// <summary>
        /// A null user in the bundle marks a brand-new entry. _isNewUser only picks which analytics
        /// labels get sent. Bundles of any other type leave the state as it is.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            if (bundle is RechargeBundle cBundle)
            {
                mUserToRecharge = cBundle.User;
                mContractType = cBundle.ContractType;
                _isNewUser = mUserToRecharge == null;
            }
        }

        /// <summary>
        /// Coming back from the access-code tile skips the reload. A reload would rebuild the form
        /// and could replace mUserToRecharge while an order is still pending.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(
                navigationInParams
            );
            if (IsFromAccountCodeTile)
            { // jesli wracamy z kafelka kodu dostepu to tlumimy blad, bo przejdziemy na pierwotna strone impl.
                HideError();
            }
            else
            { // jesli normalnie wchodzimy na strone, to przeladowujemy
                await ReloadData();
            }
        }

        /// <summary>
        /// A manual refresh clears any shown error and rebuilds the form in the same way as a
        /// normal appearance.
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            HideError();
            await ReloadData();
        }

        /// <summary>
        /// Builds seven fixed amounts from 5 to 200. For non-prepaid contracts it appends an "other
        /// amount" item that shows the custom-amount box. The values are distinct, so the
        /// SingleOrDefault lookup in ReloadData finds at most one match.
        /// </summary>
        private void PopulateComboBox()
        {
            ObservableCollection<RechargeValueSpinnerItem> temp
                = new ObservableCollection<RechargeValueSpinnerItem>();

            temp.Add(new RechargeValueSpinnerItem { Value = "5" });
            temp.Add(new RechargeValueSpinnerItem { Value = "10" });
            temp.Add(new RechargeValueSpinnerItem { Value = "25" });
            temp.Add(new RechargeValueSpinnerItem { Value = "30" });
            temp.Add(new RechargeValueSpinnerItem { Value = "50" });
            temp.Add(new RechargeValueSpinnerItem { Value = "100" });
            temp.Add(new RechargeValueSpinnerItem { Value = "200" });

            bValueSpinnerItems = temp;

            if (!bIsPrepaid)
            {
                bValueSpinnerItems.Add(new RechargeValueSpinnerItem
                {
                    Value = Str.PAGE_RECHARGEUSERACCOUNTCHARGE_OTHER_AMOUNT.Value(),
                    ShouldDisplayCustomAmountControl = true
                });
            }
        }

        /// <summary>
        /// Rebuilds the form. An entry with no number, or a back navigation, is treated as a new
        /// entry. Any other entry is edited in place and its fields drive the page.
        /// </summary>
        public override async Task ReloadData()
        {
            await Task.FromResult(false);
            bRechargeUserFrame = new RechargeUserCtx();
            bool editing = false;

            // In this branch the bundle's user, if there is one, is read by GetDataFromUser first.
            // It is then replaced by a fresh RechargeUser of the page's contract type, so a later
            // save creates a new record or merges into one that matches.
            if ((string.IsNullOrEmpty(mUserToRecharge?.mUserNumber)) || IsBack )
            {
                bIsPrepaid = mContractType == MobileContractType.Prepaid;
                bRechargeUserFrame = new RechargeUserCtx();
                bIsContactChooserVisible = true;
                PopulateComboBox();
                bRechargesPageTitle = ResolvePageTitle();

                // With no user at all, the e-mail is pre-filled from the stored setting. The
                // setting is decrypted only when it is non-empty.
                if (mUserToRecharge == null)
                {
                    string email = MOSetting.RechargeEmail;
                    if (email != string.Empty)
                    {
                        bRUEmailBoxText = email.DecryptString();
                    }
                }
                else
                {
                    GetDataFromUser(mUserToRecharge);
                }
                mUserToRecharge = new RechargeUser { mUserType = mContractType};
            }
            else
            {
                // Editing takes the contract type from the stored entry rather than from the
                // bundle. The delete button is offered only for entries that are not the user's
                // own number.
                editing = true;
                mContractType = mUserToRecharge.mUserType;
                bIsPrepaid = mContractType == MobileContractType.Prepaid;
                bIsContactChooserVisible = false;
                bCanDeleteUserEntry = !mUserToRecharge.mIsMyNumber;
                InitRechargeUserFrame(mUserToRecharge);
                PopulateComboBox();
                bRechargesPageTitle = ResolvePageTitle(mUserToRecharge);
                GetDataFromUser(mUserToRecharge);
            }

            // Prepaid contracts have no type chooser and are always forced to the web recharge.
            // Their amount item is selected by an exact match against the stored default amount,
            // and no match clears the selection.
            bIsRechargeTypeChooserVisible = !bIsPrepaid;

            if (bIsPrepaid)
            {
                RadioGroup.Select(RechargeType.Web, false);
                OnRechargeValueSpinnerSelected(bValueSpinnerItems.SingleOrDefault(v => v.Value == mUserToRecharge.mDefaultAmount));
            } else if (editing)
            {
                // When a non-prepaid entry is edited, the radio button is restored from the stored
                // flag, so the last used path is pre-selected.
                if (mUserToRecharge.mIsContractRecharge)
                {
                    RadioGroup.Select(RechargeType.Api, false);
                }
                else
                {
                    RadioGroup.Select(RechargeType.Web, false);
                }
            }
        }

        /// <summary>
        /// GetAmount falls back to this value when the custom-amount text cannot be parsed.
        /// </summary>
        public static readonly string DefaultValueForPrepaid = "25";

        /// <summary>
        /// Copies number, e-mail and amount from the given user into the bound fields. Some reads
        /// go through the mUserToRecharge field, so callers must call this before that field is
        /// replaced.
        /// </summary>
        private void GetDataFromUser(RechargeUser userToRecharge)
        {
            bRUUserNumberBoxText = userToRecharge.mUserNumber ?? string.Empty;

            if (userToRecharge?.mUserMail != null)
            {
                // The stored e-mail overwrites the box only when it is non-empty and different. An
                // empty stored mail keeps whatever ReloadData put there. A null mail clears the
                // box.
                if (bRUEmailBoxText != mUserToRecharge.mUserMail && mUserToRecharge.mUserMail != string.Empty)
                {
                    bRUEmailBoxText = mUserToRecharge.mUserMail;
                }
            }
            else
            {
                bRUEmailBoxText = string.Empty;
            }

            if (!string.IsNullOrEmpty(mUserToRecharge.mDefaultAmount))
            {
                // For non-prepaid users, a stored amount that matches a fixed item selects that
                // item. Any other amount, such as 75, goes into the custom-amount box as text.
                if (!bIsPrepaid)
                {
                    RechargeValueSpinnerItem item = bValueSpinnerItems.FirstOrDefault(x => x.Value == mUserToRecharge.mDefaultAmount);
                    if (item != null)
                    {
                        OnRechargeValueSpinnerSelected(item);
                    }
                    else
                    {
                        bRUAmountNumberBoxText = mUserToRecharge.mDefaultAmount;
                    }
                }
                else
                {
                    PageRechargeProcessValue = mUserToRecharge.mDefaultAmount;
                }
            }
        }

        /// <summary>
        /// Order of precedence for the title: the user's own number gets a fixed name, then the
        /// contact name, then the number. With no usable data it falls back to the generic title
        /// for the contract type.
        /// </summary>
        private string ResolvePageTitle(RechargeUser userToRecharge = null)
        {
            if (userToRecharge == null)
            {
                return ResolvePageTitleSimple();
            }

            if (userToRecharge.mIsMyNumber)
            {
                return Str.PageRechargeProcessTitleSpecific.Value(Str.PageRechargesStaticNumberName.Value());
            }
            else if (!string.IsNullOrEmpty(mUserToRecharge.mUserName))
            {
                return Str.PageRechargeProcessTitleSpecific.Value(mUserToRecharge.mUserName);
            }
            else if (!string.IsNullOrEmpty(mUserToRecharge.mUserNumber))
            {
                return Str.PageRechargeProcessTitleSpecific.Value(mUserToRecharge.mUserNumber);
            }
            else
            {
                return ResolvePageTitleSimple();
            }
        }

        private string ResolvePageTitleSimple()
        {
            if (!this.bIsPrepaid) return 
                Str.PageRechargeProcessTitleSimpleNumber.Value();
            return Str.PageRechargeProcessTitleSimpleAccount.Value();
        }

        /// <summary>
        /// Shows the contact photo only when the contacts permission is granted, or when no
        /// permission manager is registered. Without the permission a null number is passed, so no
        /// contact lookup is requested.
        /// </summary>
        private async void InitRechargeUserFrame(RechargeUser user)
        {
            IPermissionManager manager = DependencyService.Get<IPermissionManager>();

            bool permission = manager == null || await manager.HasPermission(Permission.Contacts);

            bRechargeUserFrame = new RechargeUserCtx
            {
                bVisible = true,
                Label = user.mUserName,
                Number = user.mUserNumber,
                bUserPhoto = await DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(
                    permission ? user.mUserNumber : null)
            };
        }

        /// <summary>
        /// Keeps the model's contract flag in step with the radio choice. A null key leaves the
        /// flag as it was but hides the e-mail field.
        /// </summary>
        private void OnRechargeTypeChosen(RechargeType? key)
        {

            bIsMailFieldVisible = key == RechargeType.Web;

            switch (key)
            {
                case RechargeType.Api:
                    {
                        mUserToRecharge.mIsContractRecharge = true;
                        break;
                    }
                case RechargeType.Web:
                    {
                        mUserToRecharge.mIsContractRecharge = false;
                        break;
                    }
            }

            OnPropertyChanged("bAreFieldsVisible");
        }

        /// <summary>
        /// Opens a popup list of the current amount items. Picking an item calls
        /// OnRechargeValueSpinnerSelected with that item.
        /// </summary>
        private async void OnRechargeValueSpinnerPressed()
        {
            var list = new Controls.ListPopUp.ListPopUp();
            list.Init(Str.PageRechargeProcessValueSpinnerHint.Value(), bValueSpinnerItems, v => v.Label, (i, v) => OnRechargeValueSpinnerSelected(v), this);
            await NavigationService.PushPopupAsync(list);
        }

        /// <summary>
        /// The field is stored before the null check, so a null item clears the selection.
        /// ValidateAmount then reports an empty field and GetAmount returns 0.
        /// </summary>
        private void OnRechargeValueSpinnerSelected(RechargeValueSpinnerItem elem)
        {
            this._selectedSpinnerItem = elem;

            if (elem == null)
            {
                return;
            }

            PageRechargeProcessValue = elem.Label;
            bIsCustomAmountFieldVisible = elem.ShouldDisplayCustomAmountControl;
        }

        /// <summary>
        /// Keeps the last e-mail and amount as encrypted settings. Each value is decrypted,
        /// compared with the current one and written again only when it changed. An empty e-mail is
        /// stored as empty, not encrypted.
        /// </summary>
        public void SaveRechargeEmailAndAmount()
        {
            #region email

            string currentEmail = MOSetting.RechargeEmail;
            if (currentEmail != string.Empty)
            {
                currentEmail = currentEmail.DecryptString();
            }

            if (!string.Equals(bRUEmailBoxText, currentEmail))
            {
                MOSetting.RechargeEmail.Save(
                    bRUEmailBoxText == string.Empty ? string.Empty : bRUEmailBoxText.EncryptString());
            }

            #endregion

            #region amount

            string currentAmount = MOSetting.RechargeAmount;
            if (currentAmount != string.Empty)
            {
                currentAmount = currentAmount.DecryptString();
            }

            // GetAmount returns a float, so the stored text is its ToString form. The fixed item
            // 25 is stored as "25".
            string newAmount = GetAmount().ToString();
            if (!string.Equals(currentAmount, newAmount))
            {
                MOSetting.RechargeAmount.Save(
                    newAmount == string.Empty ? string.Empty : newAmount.EncryptString());
            }

            #endregion
        }

        // wywolywane z innego miejsca niz globalny guzik zmiany konta
        public override async Task SetAccountCode(string code)
        {
            // Entry point for the access code. A pending order means the earlier send asked for a
            // code, so that order is resent with it. Otherwise the whole contract check starts
            // again with the code.
            await Task.FromResult(false);
            AccountCodeTileVisibility = false; // ukrywamy nasz kafelek kodu dostepu

            if (mProductModOrder != null)
            { // standardowe doladowania za pomoca usluga BillManagement/ModifyProduct
                SendProductModificationOrder(null, code);
            }
            else
            { // potrojne zapytanie: sprawdzenie czy usluga wlaczona + modyfikacja usluga + zakoncz wiadomoscia
                RechargeFromContractService(code);
            }
        }

        /// <summary>
        /// These two IDs pick out the settings service whose status controls whether a contract
        /// recharge is allowed.
        /// </summary>
        public static readonly string RechargeSettingsServiceId = "5300";
        public static readonly string RechargeSettingsServicePackageId = "5190";
        /// <summary>
        /// These IDs pick out the recharge product that the modification order targets.
        /// </summary>
        private static readonly string mRechargeServiceId = "110047";
        private static readonly string mRechargeServicePackageId = string.Empty;

        /// <summary>
        /// Strips spaces and every non-digit, then removes a leading 48 or 0048 by keeping the last
        /// nine digits. Example: "+48 600 700 800" becomes "48600700800" (11 digits), which is cut
        /// to "600700800". The recursive call returns that unchanged because it is not longer than
        /// nine.
        /// </summary>
        public string CleanPhoneFormat(string numberToCheck)
        {
            if (string.IsNullOrEmpty(numberToCheck)) return string.Empty;
            string strippedNumber = Regex.Replace(numberToCheck.Replace(" ", string.Empty), @"[^\d]", string.Empty);

            if ((strippedNumber.StartsWith("48") || strippedNumber.StartsWith("+48") || strippedNumber.StartsWith("0048")) && strippedNumber.Length > 9)
            {
                strippedNumber = strippedNumber.Substring(strippedNumber.Length - 9);
                return CleanPhoneFormat(strippedNumber);
            }
            return strippedNumber;
        }

        /// <summary>
        /// Checks the cleaned number in order: empty, shorter than nine, longer than nine, then the
        /// prefix rules. Only the first failure is shown.
        /// </summary>
        private async Task<bool> ValidateNumber()
        {
            string strippedNumber = CleanPhoneFormat(bRUUserNumberBoxText);
            if (string.IsNullOrEmpty(strippedNumber))
            {
                await DisplayAlert(Str.RechargeAddUserEmptyField.Value());
                return false;
            }

            if (strippedNumber.Length < 9)
            {
                await DisplayAlert(Str.RechargeValidateToShort.Value());
                return false;
            }

            if (strippedNumber.Length > 9)
            {
                await DisplayAlert(Str.RechargeValidateToLong.Value());
                return false;
            }

            if (strippedNumber.Length == 9
                && (strippedNumber.StartsWith("0048") || strippedNumber.StartsWith("48")))
            {
                await DisplayAlert(Str.RechargeValidateToShort.Value());
                return false;
            }

            if (strippedNumber.Length == 9 &&
                (strippedNumber.StartsWith("00") || !strippedNumber.ToCharArray().All(Char.IsDigit)))
            {
                await DisplayAlert(Str.RechargeValidateWrong.Value());
                return false;
            }

            return true;
        }

        /// <summary>
        /// A missing selection, or an empty custom box, counts as an empty field. Otherwise the
        /// amount comes from the fixed item or from the digits-only custom text, and it must be
        /// between 5 and 200 inclusive. Example: "150" passes, "250" or "4" fails.
        /// </summary>
        private async Task<bool> ValidateAmount()
        {
            if (_selectedSpinnerItem == null || _selectedSpinnerItem.ShouldDisplayCustomAmountControl && string.IsNullOrEmpty(bRUAmountNumberBoxText))
            {
                await DisplayAlert(Str.RechargeAddUserEmptyField.Value());
                return false;
            }

            float amount; 
            if (!_selectedSpinnerItem.ShouldDisplayCustomAmountControl)
            {
                amount = Convert.ToSingle(_selectedSpinnerItem.Value);
            }
            else
            {
                if (!bRUAmountNumberBoxText.ToCharArray().All(Char.IsDigit))
                {
                    await DisplayAlert(Str.RechargeValidateWrongAmount.Value());
                    return false;
                }

                float.TryParse(bRUAmountNumberBoxText.Replace(".", ","), NumberStyles.Float, CultureInfo.CurrentCulture, out amount);
            }

            if (amount < 5 || amount > 200)
            {
                    await DisplayAlert(Str.RechargeValidateWrongAmount.Value());
                    return false;
            }

            return true;
        }

        /// <summary>
        /// E-mail is required, and must pass IsValidEmail, only for web recharges and prepaid
        /// contracts. Contract recharges skip this check.
        /// </summary>
        private async Task<bool> ValidateEmail()
        {
            if (RadioGroup.Selected == RechargeType.Web ||
                bIsPrepaid)
            {
                if (string.IsNullOrWhiteSpace(bRUEmailBoxText))
                {
                    await DisplayAlert(Str.RechargeAddUserEmptyField.Value());
                    return false;
                }

                if (!bRUEmailBoxText.IsValidEmail())
                {
                    await DisplayAlert(
                        Str.RechargeValidateEmailWrong.Value());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, so the user sees a
        /// single alert at a time.
        /// </summary>
        private async Task<bool> ValidateInputs()
        {
            if (!await ValidateNumber())
            {
                return false;
            }

            if (!await ValidateAmount())
            {
                return false;
            }

            if (!await ValidateEmail())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns 0 when nothing is selected and the item value for fixed amounts. Custom text
        /// falls back to 25 when parsing fails. Example: an empty box passes the digit check, fails
        /// TryParse and yields 25.
        /// </summary>
        private float GetAmount()
        {
            if (_selectedSpinnerItem == null)
            {
                return 0;
            }

            if (!_selectedSpinnerItem.ShouldDisplayCustomAmountControl)
            {
                return Convert.ToSingle(_selectedSpinnerItem.Value);
            }
            else
            {
                float amount = 0;
                bool parsed = bRUAmountNumberBoxText.ToCharArray().All(Char.IsDigit) &&
                    float.TryParse(bRUAmountNumberBoxText.Replace(".", ","), NumberStyles.Float, CultureInfo.CurrentCulture, out amount);

                return parsed ? amount : Convert.ToSingle(DefaultValueForPrepaid);
            }
        }

        /// <summary>
        /// The content is hidden while the progress indicator shows. Refreshing raises the change
        /// notification for this property.
        /// </summary>
        public bool IsContentVisible
        {
            get { return !this.ProgressVisibility; }
        }

        /// <summary>
        /// Without overrideValidation the form is validated and copied into mUserToRecharge, and
        /// the path is chosen from the prepaid flag or the radio choice. With it, the stored model
        /// is sent as it is and the path follows its saved mIsContractRecharge flag.
        /// </summary>
        public async Task Recharge(bool overrideValidation = false)
        {
            if (!overrideValidation)
            {
                if (!await ValidateInputs())
                {
                    return;
                }

                float amount = GetAmount();
                mUserToRecharge.mDefaultAmount = amount.ToString();
                string typedNumber = CleanPhoneFormat(bRUUserNumberBoxText);
                // A changed number drops the stored contact name, so the title and database no
                // longer show a name that belongs to another number.
                if (CleanPhoneFormat(mUserToRecharge.mUserNumber) != typedNumber)
                {
                    mUserToRecharge.mUserName = null;
                }
                mUserToRecharge.mUserNumber = typedNumber;

                // e-mail
                if (RadioGroup.Selected == RechargeType.Web ||
                bIsPrepaid)
                {
                    // A blank box keeps the mail already on the model. On the contract path an
                    // empty mail is turned into null.
                    if (!string.IsNullOrWhiteSpace(bRUEmailBoxText))
                    {
                        mUserToRecharge.mUserMail = bRUEmailBoxText;
                    }
                }
                else if (string.IsNullOrEmpty(mUserToRecharge.mUserMail))
                {
                    mUserToRecharge.mUserMail = null;
                }

                // zdecyduj w ktora strone isc
                if (bIsPrepaid ||
                    (RadioGroup.Selected == RechargeType.Web))
                {
                    await RechargeOnlineService();
                }
                else
                {
                    RechargeFromContractService();
                }
            }
            else
            {
                if (mUserToRecharge.mIsContractRecharge)
                {
                    RechargeFromContractService();
                }
                else
                {
                    await RechargeOnlineService();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, naming the entry by its contact name or, if there is none, by its
        /// number. Only the confirm callback removes the record and leaves the page.
        /// </summary>
        private async void DeleteUserEntry()
        {
            if (mUserToRecharge == null)
            {
                return;
            }

            await DisplayAlertTwoButtons(
                string.Format(
                    Str.RemoveRechargeUserText.Value(),
                    (string.IsNullOrEmpty(mUserToRecharge.mUserName)) ?
                        mUserToRecharge.mUserNumber : mUserToRecharge.mUserName),
                Str.Remove.Value(),
                Str.CANCEL.Value(),
                async () =>
                {
                    _analyticsService.TrackAction("Click", "Usługi", "doładowania szablon usuń");
                    await _dataBase.Remove(mUserToRecharge);
                    await GoBack();
                },
                null,
                string.Empty);
        }

        /// <summary>
        /// Builds the order's two parameters, amount and recipient, with the ID equal to the name
        /// in each.
        /// </summary>
        private static parameters[] GetParametersArray(string lAmount, string lRecipeint)
        {
            return new parameters[]
            {
                new parameters()
                {
                    paramId = "amount",
                    paramName = "amount",
                    paramValue = lAmount
                },
                new parameters()
                {
                    paramId = "recipient",
                    paramName = "recipient",
                    paramValue = lRecipeint
                },
            };
        }

        /// <summary>
        /// The user's own number is never written to the table. For a new entry the table is
        /// searched for an entry of the same contract type with the same cleaned number. If one
        /// exists it is updated with the amount and mail, and with the name only when a name is
        /// known, so no duplicate is created. The e-mail and amount settings are saved in every
        /// case.
        /// </summary>
        private async Task SaveRechargeData()
        {
            if (!mUserToRecharge.mIsMyNumber)
            {
                UpdateUserNumber(); // uaktualnienie user number na wpisane bez prefiksu

                if (!mUserToRecharge.IsNewObject)
                {
                    // save
                    await _dataBase.SaveChangesInTable(mUserToRecharge);
                }
                else
                {
                    RechargeUser userAlreadyInDB = (await _dataBase.ReadTable<RechargeUser>()).
                        FirstOrDefault((item) => item.mUserType == mContractType
                            && (CleanPhoneFormat(item.mUserNumber) == CleanPhoneFormat(mUserToRecharge.mUserNumber)));

                    if (userAlreadyInDB != null)
                    {
                        userAlreadyInDB.mDefaultAmount = mUserToRecharge.mDefaultAmount;
                        userAlreadyInDB.mUserMail = mUserToRecharge.mUserMail;

                        if (!string.IsNullOrEmpty(mUserToRecharge.mUserName))
                        {
                            userAlreadyInDB.mUserName = mUserToRecharge.mUserName;
                        }

                        await _dataBase.SaveChangesInTable(userAlreadyInDB);
                        _analyticsService.TrackAction("Click", "Usługi", "doładowania szablon dodaj");
                    }
                    else
                    {
                        await _dataBase.SaveNewInTable(mUserToRecharge);
                    }
                }
            }

            // zapisz preferencje A8
            SaveRechargeEmailAndAmount();
        }

        #region metody formularza do doladowania przez usluga

        /// <summary>
        /// Contract path. It fetches product data, with an access code when one is given, and
        /// checks the settings service. Status a asks the user to confirm and then sends the order.
        /// Any other status opens an info page, where status p gets the in-progress texts. If the
        /// service is missing, an alert says recharge is unavailable. ShowError runs for every
        /// result before the progress is turned off.
        /// </summary>
        public async void RechargeFromContractService(string authInfo = null)
        {
            Refreshing(true);

            if (authInfo != null)
            {
                cgf[0].Authorize(authInfo);
            }

            ApiBaseObject apiResult = await _apiInterface.GetData(cgf[0]);
            GetProductData productsData = apiResult as GetProductData;
            if (CanProcessApiData(productsData))
            { // sprawdz czy usluga powinna byc dostepna

                GetProductData.Product service = productsData.FindProduct(RechargeSettingsServiceId, RechargeSettingsServicePackageId, productProductType.service);

                if (service != null)
                {
                    if (service.mCurrentStatus == productStatus.a)
                    {
                        // mamy usluge to poprosmy o wiadomosc
                        await DisplayAlertTwoButtons(
                            Str.PageRechargeProcessApiRechargeConfirmation.Value(mUserToRecharge.mUserNumber, mUserToRecharge.mDefaultAmount),
                            Str.OK.Value(),
                            Str.CANCEL.Value(),
                            () =>
                            {
                                Refreshing(true);
                                // Confirming starts from a fresh order, so a code-waiting order
                                // left from an earlier attempt is not reused.
                                mProductModOrder = null; // usuwamy pozostalosci po zaawizowaniu kodu dostepu, jesli jakies takie byly
                                SendProductModificationOrder(productsData);
                                string template = _isNewUser ? "doładowania nowe abonament {0}" : "doładowania szablon abonament {0}";
                                _analyticsService.TrackAction("Click", "Usługi", string.Format(template, (long)GetAmount()));
                            },
                            () =>
                            {
                                mProductModOrder = null; // usuwamy pozostalosci po zaawizowaniu kodu dostepu, jesli jakies takie byly
                                Refreshing(false);
                            });
                    }
                    else
                    {
                        // uslugi mozna aktywowac, idz na strone z komunikatem :)
                        bool reachedInProgress = service.mCurrentStatus == productStatus.p;
                        // On the info page, reachedInProgress selects the title and text pair. Its
                        // negation is passed through as a bundle flag along with the service.
                        await NavigationService.NavigateAsync<RechargeUserServiceInfoPageMobile>(
                            new RechargeUserAccountBundle(
                                reachedInProgress
                                    ? Str.PageRechargeUnavailableInProgressTitle.Value()
                                    : Str.PageRechargeUnavailableOffTitle.Value(),
                                reachedInProgress
                                    ? Str.PageRechargeUnavailableInProgressInfo.Value()
                                    : Str.PageRechargeUnavailableOffInfo.Value(),
                                !reachedInProgress, service), false, true);
                    }
                }
                else
                { // uslugi nie mamy, wiadomosc nie wyszedla, komunikat, ze nie da sie tak doladowac
                    await DisplayAlert(Str.RechargeUnavaliable.Value(), Str.Error.Value(), Str.OK.Value());
                }
            }
            else if (productsData?.ApiDataError.ErrorCode==ApiErrorCodes.ERROR_AUTOLOG_31 ||productsData?.ApiDataError.ErrorCode==ApiErrorCodes.ERROR_AUTOLOG_30)
            {//kod zawiera jedynie informacje o nieaktywacji usługi
                await DisplayAlert(string.Format(Str.RechargeServiceAutoLogInfo.Value(),string.Empty),string.Empty,Str.OK.Value(),null);
            }

            ShowError(productsData);

            Refreshing(false);
        }

        /// <summary>
        /// Wysyla komunikat o aktywacji uslugi doladownia. String autoryzujacy api przychodzi z kafelka kodu dostepu, GetProductData jest parametrem jesli klasa wyladowala komendy zaraz po GetProductsAPI
        /// </summary>
        /// <param name="productsData"></param>
        /// <param name="authInfo"></param>
        private async void SendProductModificationOrder(GetProductData productsData, string authInfo = null)
        {
            Refreshing(true);
            if (productsData == null)
            {
                if (mProductsData != null)
                {
                    productsData = mProductsData;
                }
            }
            mProductsData = productsData;

            GetProductData.Product service = productsData.FindProduct(mRechargeServiceId, mRechargeServicePackageId, productProductType.recharge);
          
            parameters[] parametersArr = GetParametersArray(mUserToRecharge.mDefaultAmount,
                mUserToRecharge.mUserNumber);

            if (mProductModOrder == null)
            { // gdy nie wyslalismy poprzednio komunikatu o aktywacji to stworz go, inaczej dodaj kod dostepu
                mProductModOrder = new ProductModificationOrder(
                    LastUsedProduct.mSecondApiId,
                    service,
                    productStatus.a.ToString(), parametersArr);
            }
            else if (authInfo != null)
            {
                mProductModOrder.Authorize(authInfo);
            }

            ApiBaseObject apiResult = await _apiInterface.GetData(mProductModOrder);
            mProductModOrder = apiResult as ProductModificationOrder;

            // Code 0 refreshes the dashboard, flags the balance for refresh, saves the entry and
            // returns to the main recharges screen. The two auth codes keep the order so
            // SetAccountCode can resend it. Any other code, or a null reply, shows the error
            // description and drops the order.
            switch (mProductModOrder?.ApiDataError.ErrorCode) 
            {
                case 0:
                {
                    // +dodajenie nowego usera do bazy (jesli wiadomosc doszla:)
                    // !!!
                    // Trzeba wywoalc unieważnienie dashboarda w związku z zakończeniem procesu aktywacji 
                    // usługi skojarzonej z wysłaniem wiadomości SMS
                    // !!!

                    await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_DASHBOARD_DATA);

                    GetDashboardData dashbard = _apiInterface.LoadData(ApiDataTypes.M_GET_DASHBOARD_DATA) as GetDashboardData;
                    if (dashbard != null)
                    {
                        await _apiInterface.GetData(dashbard);
                    }

                    MOSetting.RefreshAccountBalance.Save(true);

                    await SaveRechargeData();

                    Refreshing(false);

                    mProductModOrder = null;
                    await DisplayAlert(Str.RechargeServiceSucessMessageBox.Value());
                    App.ShowMainScreen<RechargesPageMobile>();
                    break;
                }
                case ApiErrorCodes.AUTH_BAD_CODE:
                case ApiErrorCodes.AUTH_CODE_REQUIRED:
                    Refreshing(false);
                    ShowError(mProductModOrder);
                    break;

                default:
                    Refreshing(false);
                    await DisplayAlert(mProductModOrder?.ApiDataError.ErrorDescription, Str.Error.Value(), Str.OK.Value());
                    mProductModOrder = null;
                    break;
            }
        }

        /// <summary>
        /// Returns true only for non-null data that is either error-free or cached, and whose error
        /// code is not one of the three access-code or blocked-account codes. Example: cached data
        /// carrying AUTH_CODE_REQUIRED returns false.
        /// </summary>
        public static bool CanProcessApiData(GetProductData productsData)
        {
        
            if (productsData != null)
            { // mamy dane
                if (productsData.ApiDataError.ErrorCode == 0 || productsData.ApiDataError.CachedData)
                { // api jest sprawne | mamy cached wynik

                    // uzytkownik nie jest masterem former lub ogolny blad this
                    if (productsData.ApiDataError.ErrorCode != ApiErrorCodes.AUTH_CODE_REQUIRED 
                        && productsData.ApiDataError.ErrorCode != ApiErrorCodes.AUTH_BAD_CODE 
                        && productsData.ApiDataError.ErrorCode != ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region metody formularza do doladowania przez strone BM

        /// <summary>
        /// Online path. The confirm callback saves the entry, fills the payment URL template with
        /// number, mail and amount, opens it in the browser and leaves the page. Cancel invalidates
        /// the cached dashboard and stays on the page. Both choices send their own analytics label.
        /// </summary>
        private async Task RechargeOnlineService()
        {
            Refreshing(true);

            string template = _isNewUser ? "doładowania nowe z rachunku {0}" : "doładowania szablon z rachunku {0}";
            _analyticsService.TrackAction("Click", "Usługi", string.Format(template, (long)GetAmount()));


            await DisplayAlertTwoButtons(
                Str.RechargeServiceOnlineMessageBox.Value(),
                Str.OK.Value(),
                Str.CANCEL.Value(),
                async () =>
                {
                    Refreshing(false);
                    await SaveRechargeData();

                    string url = string.Format(GlobalSettings.OnlineRechargesPrepaidUrl, mUserToRecharge.mUserNumber, mUserToRecharge.mUserMail, mUserToRecharge.mDefaultAmount);
                    Uri fullPath = new Uri(url);

                    Xamarin.Forms.Device.OpenUri(fullPath);
                    template = _isNewUser ? "doładowania nowe z rachunku strona BM tak" : "doładowania szablon z rachunku strona BM tak";
                    _analyticsService.TrackAction("Click", "Usługi", template);

                    await GoBack();
                }, 
                async () => {
                    await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_DASHBOARD_DATA);
                    Refreshing(false);
                    template = _isNewUser ? "doładowania nowe z rachunku strona BM anuluj" : "doładowania szablon z rachunku strona BM anuluj";
                    _analyticsService.TrackAction("Click", "Usługi", template);
                },null,null, () => {
                    Refreshing(false);
                });
        }

        #endregion

        /// <summary>
        /// Pairs the progress state change with a notification for IsContentVisible, which is
        /// derived from ProgressVisibility.
        /// </summary>
        private void Refreshing(bool b)
        {
            ChangeViewProgressState(b);
            OnPropertyChanged("IsContentVisible");
        }

        /// <summary>
        /// Cleans the number box and writes the result back to it. A number that differs from the
        /// model's cleaned number replaces it and clears the contact name. A type still Unknown
        /// takes the page's contract type.
        /// </summary>
        internal void UpdateUserNumber()
        {
            string userNumber =
                mUserToRecharge.mUserNumber != null ? CleanPhoneFormat(mUserToRecharge.mUserNumber) : string.Empty;

            bRUUserNumberBoxText = CleanPhoneFormat(bRUUserNumberBoxText);

            if (bRUUserNumberBoxText != userNumber)
            {
                mUserToRecharge.mUserName = null;
                mUserToRecharge.mUserNumber = bRUUserNumberBoxText;
            }

            if (mUserToRecharge.mUserType == MobileContractType.Unknown)
            {
                mUserToRecharge.mUserType = this.mContractType;
            }
        }


        /// <summary>
        /// Writes the chosen contact onto the model only, not into the number box. The name
        /// survives Recharge only if the cleaned box text matches this number.
        /// </summary>
        public void OnContactChosen(ContactModel model)
        {
            this.mUserToRecharge.mUserName = model.DisplayName;
            this.mUserToRecharge.mUserNumber = model.Number;
        }


        /// <summary>
        /// A single amount choice. Label shows fixed amounts through the currency format and the
        /// custom item's text as it is.
        /// </summary>
        public class RechargeValueSpinnerItem
        {
            public string Label {
                get
                {
                    return ShouldDisplayCustomAmountControl ? Value : Str.MiscCurrency.Value(Value);
                }
            }

            public string Value
            {
                get;
                set;
            }

            public bool ShouldDisplayCustomAmountControl
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Data for the header card of an edited entry: visibility, name, number and contact photo.
        /// </summary>
        public class RechargeUserCtx
        {
            public bool bVisible
            {
                get;
                set;
            }
            public string Label
            {
                get;
                set;
            }
            public string Number
            {
                get;
                set;
            }
            public ImageSource bUserPhoto
            {
                get;
                set;
            }
        }
    }
}
