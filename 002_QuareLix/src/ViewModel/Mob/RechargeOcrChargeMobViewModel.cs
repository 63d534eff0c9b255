/*
 * Second step of a scanned top-up: it receives the code as a DataBundle<string> and offers two
 * ways to use it. The phone route dials a string built from fixed prefix and suffix constants
 * around the code. The SMS route sends the code, followed by the other number typed by the user,
 * to a fixed number. Each route first shows a confirmation alert whose action runs ChargeByPhone
 * or ChargeBySms. Both then open the dashboard and record an analytics action.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace QuareLix.ViewModel.Mob
{
    public class RechargeOcrChargeMobViewModel : BaseViewModel
    {
        private string _ocrNumber = string.Empty;
        private string _chargeText = string.Empty;
        private string _differentNumber = string.Empty;
        private string _chargeButtonName = string.Empty;
        private string _chargeDiffrentNumberButtonName = string.Empty;
        private string _differentNumberButtonName = string.Empty;
        private bool _isDiffrentNumberVisible = false;
        private string _ocrPhoneString = string.Empty;
        private string _ocrSmsString = string.Empty;

        /// <summary>
        /// Fixed parts used to build the dial string and the SMS target.
        /// </summary>
        private static string PHONE_SMS_NUMBER = "555000111";
        private static string PHONE_STARTING_CODE = "*125*";
        private static string PHONE_ENDING_CODE = "#";

        public ICommand DiffrentNumberCommand { get; protected set; }
        public ICommand ChargeCommand { get; protected set; }
        public ICommand ChargeSmsCommand { get; protected set; }

        public string OcrNumber
        {
            get { return _ocrNumber; }
            private set { SetProperty(ref _ocrNumber, value); }
        }

        public string DiffrentNumber
        {
            get { return _differentNumber; }
            set { SetProperty(ref _differentNumber, value); }
        }

        public string ChargeButtonName
        {
            get { return _chargeButtonName; }
            private set { SetProperty(ref _chargeButtonName, value); }
        }

        public string ChargeDiffrentNumberButtonName
        {
            get { return _chargeDiffrentNumberButtonName; }
            private set { SetProperty(ref _chargeDiffrentNumberButtonName, value); }
        }

        public string DiffrentNumberButtonName
        {
            get { return _differentNumberButtonName; }
            private set { SetProperty(ref _differentNumberButtonName, value); }
        }

        public string ChargeText
        {
            get { return _chargeText; }
            private set { SetProperty(ref _chargeText, value); }
        }

        public bool IsDiffrentNumberVisible
        {
            get { return _isDiffrentNumberVisible; }
            private set { SetProperty(ref _isDiffrentNumberVisible, value); }
        }

        public string OcrPhoneString
        {
            get { return _ocrPhoneString; }
            private set { SetProperty(ref _ocrPhoneString, value); }
        }

        public string OcrSmsString
        {
            get { return _ocrSmsString; }
            private set { SetProperty(ref _ocrSmsString, value); }
        }

        public RechargeOcrChargeMobViewModel()
        {
            ChargeText = Str.PageRechargeOcrChargeText.Value();
            ChargeButtonName = Str.PageRechargesBtnOcrCharge.Value() ;
            ChargeDiffrentNumberButtonName = Str.PageRechargesBtnOcrChargeDiffrentNumber.Value();
            DiffrentNumberButtonName = Str.PageRechargesBtnOcrDiffrentNumber.Value();
            // This toggles the field for another number. The two charge commands only open the
            // confirmation alerts.
            DiffrentNumberCommand = new Command(DiffrentNumberVisibility);
            ChargeCommand = new Command(async () => await ShowPopupPhone());
            ChargeSmsCommand = new Command(async () => await ShowPopupSms());
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // A bundle of another type is ignored, leaving OcrNumber empty.
            var bundleData = bundle as DataBundle<string>;
            if (bundleData == null)
            {
                return;
            }
            OcrNumber = bundleData.Data;
        }

        public void DiffrentNumberVisibility()
        {
            // Visibility flips on each call. The analytics action is recorded only when the field
            // becomes visible.
            IsDiffrentNumberVisible = !IsDiffrentNumberVisible;
            if (IsDiffrentNumberVisible)
            {
                _analyticsService.TrackAction("Click", "Usługi", IsDiffrentNumberVisible ? "doładowania skanuj inny numer" : "doładowania skanuj numer w telefonie");
            }
        }

        public void ChargeByPhone()
        {
            // The code is wrapped between the prefix and the suffix. For example, code
            // 12345678901234 gives "*125*12345678901234#".
            OcrPhoneString = PHONE_STARTING_CODE + _ocrNumber + PHONE_ENDING_CODE;
            DependencyService.Get<IDialer>().Dial(OcrPhoneString);
            // The dashboard is shown after the dial request is handed to the platform dialer.
            App.ShowMainScreen<DashboardPage>();
            _analyticsService.TrackAction("Click", "Usługi", IsDiffrentNumberVisible ? "doładowania skanuj inny numer" : "doładowania skanuj numer w telefonie");
        }

        public void ChargeBySms()
        {
            // The body is the code, a space, the other number, a space and the other number again.
            // For code "A" and number "B" it is "A B B"; with no number typed it ends in two
            // spaces.
            OcrSmsString = _ocrNumber + " " + _differentNumber + " " + _differentNumber;
            // Here the dashboard is shown before the SMS is handed to the platform messaging
            // service.
            App.ShowMainScreen<DashboardPage>();
            DependencyService.Get<IMessagingManager>().SendSMS(PHONE_SMS_NUMBER, OcrSmsString);
            _analyticsService.TrackAction("Click", "Usługi", "doładowania skanuj sms tak");
        }

        public async Task ShowPopupSms()
        {
            // ChargeBySms is passed as the alert's action, so the SMS route runs through this
            // confirmation.
            await DisplayAlert(Str.PageRechargeOcrPopUpSms.Value(), null, Str.OK.Value(), null, ChargeBySms);
        }

        public async Task ShowPopupPhone()
        {
            await DisplayAlert(Str.PageRechargeOcrPopUpPhone.Value(), null, Str.OK.Value(), null, ChargeByPhone);
        }
    }
}
