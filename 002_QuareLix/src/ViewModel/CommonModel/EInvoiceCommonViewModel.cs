/*
 * Shared base for e-invoice settings screens: a radio group picks the delivery type, and an email
 * field is shown for the Email option. CurrentType holds the active setting and InitialEmailText
 * holds the email the setting started with. Both serve as the baseline, so the action button is
 * enabled only when the selection or the email differs from them. Action validates the email when
 * Email is selected and then hands the choice to the subclass through ActionInternal. Selection
 * and text changes clear earlier validation errors.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Tiles;
using QuareLix.Utils;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Forms;
using static QuareLix.Helpers.RadioGroup<QuareLix.ViewModel.CommonModel.EInvoiceRadioType>;
using QuareLix.Helpers;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils.Interfaces;
using QuareLix.Controls;
using System.Linq;

namespace QuareLix.ViewModel.CommonModel
{
    public abstract class EInvoiceCommonViewModel : BaseViewModel
    {
        /// <summary>
        /// Set by subclasses once their data is loaded; IsContentVisible stays false until then.
        /// </summary>
        protected bool _isContentLoaded = false;
        private EInvoiceRadioType? _currentType;
        private InputStatus _emailFieldStatus;
        private bool _actionButtonEnabled;
        private bool _isModificationBlocked;
        private string _blockedInfo;
        private string _initialEmailText;
        private string _emailLabelText;

        public RadioGroup<EInvoiceRadioType> RadioGroup { get; } = new RadioGroup<EInvoiceRadioType>();

        /// <summary>
        /// A null value means no e-invoice setting is active, which selects the "off" header, the
        /// failure icon and the enable button text. Setting a value also moves the radio group to
        /// it, and the change notifications refresh every view text derived from it.
        /// </summary>
        protected EInvoiceRadioType? CurrentType
        {
            get => _currentType;
            set
            {
                _currentType = value;
                if(_currentType.HasValue)
                {
                    RadioGroup.Select(_currentType.Value, false);
                }
                OnPropertyChanged(nameof(EInvoiceHeaderIcon));
                OnPropertyChanged(nameof(EInvoiceHeader));
                OnPropertyChanged(nameof(EinvoiceButtonText));
                OnPropertyChanged(nameof(IsEInvoiceEmailVisible));
            }
        }

        /// <summary>
        /// Depends on several base-class flags that raise no notification for this property, so
        /// Refreshing raises it after changing the progress state.
        /// </summary>
        public bool IsContentVisible => _isContentLoaded && !ProgressVisibility && !ErrorVisibility && !AutoLogAccountTileVisibility;

        public bool IsEInvoiceEmailVisible => RadioGroup.Selected == EInvoiceRadioType.Email;

        public string EInvoiceHeader
        {
            get
            {
                var headerKey = CurrentType.HasValue ? Str.PageEInvoiceHeaderOn : Str.PageEInvoiceHeaderOff;
                return headerKey.Value();
            }
        }

        public string EinvoiceButtonText
        {
            get
            {
                var headerKey = CurrentType.HasValue ? Str.PageEInvoiceBtnTextChange : Str.PageEInvoiceBtnTextEnable;
    
                return headerKey.Value();
            }
        }

        public string EInvoiceHeaderIcon
        {
            get
            {
                if(CurrentType.HasValue)
                {
                    return "icon_textfield_success";
                }
                return "icon_textfield_failure";
            }
        }

        public bool IsModificationBlocked
        {
            get => _isModificationBlocked;
            set => SetProperty(ref _isModificationBlocked, value);
        }
        public string EinvoiceEmailInfo { get => _emailLabelText; set => SetProperty(ref _emailLabelText, value); }
        public InputStatus EinvoiceEmailStatus { get => _emailFieldStatus; set => SetProperty(ref _emailFieldStatus, value); }
        public bool IsEInvoiceButtonEnabled { get => _actionButtonEnabled;  set => SetProperty(ref _actionButtonEnabled, value); }
        public string BlockedInfo { get => _blockedInfo; set => SetProperty(ref _blockedInfo, value); }
        /// <summary>
        /// Written by the bound entry without a change notification; InitialEmailText assigns it
        /// and notifies explicitly.
        /// </summary>
        public string EInvoiceEmail { get; set; }
        /// <summary>
        /// Assigning this resets both the baseline and the current field text, so an unchanged
        /// field keeps the button disabled.
        /// </summary>
        public string InitialEmailText { get
                => _initialEmailText;
            set
            {
                _initialEmailText = value;
                EInvoiceEmail = value;
                OnPropertyChanged(nameof(EInvoiceEmail));
            }
        }
        public ICommand EinvoiceCommand { get; set; }

        protected EInvoiceCommonViewModel()
        {
            RadioGroup.OnRadioSelectionChanged += OnSelectionChanged;
            EinvoiceCommand = new Command(Action);
        }

        /// <summary>
        /// Nothing happens while modification is blocked. For Email, an empty or malformed address
        /// sets an error and stops before analytics and ActionInternal. The email text is passed
        /// even when another type is selected.
        /// </summary>
        public void Action()
        {
            if (IsModificationBlocked)
            {
                return;
            }

            if (RadioGroup.Selected == EInvoiceRadioType.Email)
            {
                if (string.IsNullOrEmpty(EInvoiceEmail))
                {
                    EinvoiceEmailInfo = Str.MiscErrorEmailMissing.Value();
                    EinvoiceEmailStatus = InputStatus.ValidationNegative;
                    return;
                }
                if (!Regex.IsMatch(EInvoiceEmail, ".+@.+\\..+"))
                {
                    EinvoiceEmailInfo = Str.MiscErrorEmailInvalid.Value();
                    EinvoiceEmailStatus = InputStatus.ValidationNegative;
                    return;
                }
                _analyticsService.TrackAction("Click", "Faktury", "faktury lista efv @");
            }
            else
            {
                _analyticsService.TrackAction("Click", "Faktury", "faktury lista efv MO");
            }

            ClearEmailFieldError();

            ActionInternal(RadioGroup.Selected, EInvoiceEmail);
        }

        private void OnSelectionChanged(EInvoiceRadioType key)
        {
            ClearEmailFieldError();
            UpdateBtnEnabledStatus(key);
            OnPropertyChanged(nameof(IsEInvoiceEmailVisible));
        }

        public void OnEmailFieldTextChanged()
        {
            ClearEmailFieldError();
            UpdateBtnEnabledStatus(RadioGroup.Selected);
        }
        private void UpdateBtnEnabledStatus(EInvoiceRadioType key)
        {
            IsEInvoiceButtonEnabled = !IsModificationBlocked && !(key == CurrentType && EInvoiceEmail == InitialEmailText);
        }

        private void ClearEmailFieldError()
        {
            // Properties are written only when an error is shown, so clearing a field that has no
            // error raises no notifications.
            if (EinvoiceEmailStatus != InputStatus.Default)
            {
                EinvoiceEmailStatus = InputStatus.Default;
                EinvoiceEmailInfo = string.Empty;
            }
        }

        protected void Refreshing(bool b)
        {
            ChangeViewProgressState(b);
            OnPropertyChanged(nameof(IsContentVisible));
        }
        /// <summary>
        /// Receives the selected type and the email text after validation; subclasses perform the
        /// actual change here.
        /// </summary>
        protected abstract void ActionInternal(EInvoiceRadioType radioGroupSelected, string emailText);
    }
}
