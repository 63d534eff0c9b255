/*
 * First step of a scanned top-up: the user enters or corrects a code, which may arrive prefilled
 * in a DataBundle<string>. Each change to OcrNumber sets the input status from its length alone.
 * Next checks the length again and moves to the charge page with the code, or shows an error
 * alert. The navigation bar button hides the keyboard, pops this page and opens the recharges
 * page.
 */
using QuareLix.Controls;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using QuareLix.View.Mob;

namespace QuareLix.ViewModel.Mob
{
    class RechargeOcrNumberMobViewModel : BaseViewModel
    {
        private string _ocrNumber = string.Empty;
        private string _ocrText = string.Empty;
        /// <summary>
        /// Required code length, shared by the OcrNumber setter and Next.
        /// </summary>
        private static int _countNumber = 14;
        private string _ocrButtonNext = string.Empty;

        /// <summary>
        /// Starts as negative because the code starts empty.
        /// </summary>
        private InputStatus _isStatusType = InputStatus.ValidationNegative;

        public ICommand NextWindowCommand { get; protected set; }

        public string OcrNumber
        {
            get { return _ocrNumber; }
            set
            {
                SetProperty(ref _ocrNumber, value);
                // Only the length is checked, not the characters: 13 characters give negative, 14
                // give positive.
                if (_ocrNumber.Length != _countNumber)
                {
                    IsStatusType = InputStatus.ValidationNegative;
                }
                else {
                    IsStatusType = InputStatus.ValidationPositive;
                }
            }
        }

        public string OcrText
        {
            get { return _ocrText; }
            set { SetProperty(ref _ocrText, value); }
        }

        public string OcrButtonNext
        {
            get { return _ocrButtonNext; }
            set { SetProperty(ref _ocrButtonNext, value); }
        }

        public InputStatus IsStatusType
        {
            get { return _isStatusType; }
            set { SetProperty(ref _isStatusType, value); }
        }

        public RechargeOcrNumberMobViewModel()
        {
            OcrText = Str.PageRechargeOcrText.Value();
            OcrButtonNext = Str.PageRechargesBtnOcrNext.Value();
            NextWindowCommand = new Command(Next);
        }

        public override void Prepare(NavigationBundle bundle)
        {
            var bundleData = bundle as DataBundle<string>;
            if (bundleData == null)
            {
                return;
            }
            // Assigning through the property also updates the status for a prefilled code.
            OcrNumber = bundleData.Data;
        }

        public async void Next()
        {
            // The length is checked again here rather than read from IsStatusType.
            if (OcrNumber.Length == _countNumber)
            {
                DependencyService.Get<IKeyboard>()?.HideKeyboard();
                _analyticsService.TrackAction("Click", "Usługi", "doładowania skanuj kod ok dalej");
                // The code is passed as a DataBundle<string>, the type
                // RechargeOcrChargeMobViewModel.Prepare reads.
                await NavigationService.NavigateAsync<RechargeOcrChargeMobPage>(new DataBundle<string>(OcrNumber), false, true);
            }
            else
            {
                _analyticsService.TrackAction("Click", "Usługi", "doładowania skanuj błąd");
                await DisplayAlert(Str.PageRechargesOcrErrText.Value(), Str.PageRechargesOcrErrTitle.Value());
            }
        }

        internal override async Task OnNavBarButtonPressed()
        {
            DependencyService.Get<IKeyboard>()?.HideKeyboard();
            // This page is popped first, then the recharges page is opened.
            await NavigationService.PopAsync();
            await NavigationService.NavigateAsync<RechargesPageMobile>(null, false, true);
        }
    }
}
