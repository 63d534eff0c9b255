/*
 * Runs an OCR scanner screen. The constructor points the view's image at the default scanner
 * graphic, shows a prompt text and hooks OnNumberFounded into the view's number-found callback.
 * When the view reports a number, it becomes Text, the image switches to the OK graphic and
 * IsNumberFounded turns true. The next-page command forwards whatever Text holds at that moment
 * and then drops the previous page from the navigation stack. On appearing, a one-time tutorial
 * page is shown while the first-run setting is still set.
 */
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.View;
using QuareLix.View.Mob;
using QuareLix.ViewModel.Mob;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Services;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Navigation;
using QuareLix.Controls;
using QuareLix.View.Sys;
using System;

namespace QuareLix.ViewModel.Mob
{
    class OCRViewModel : BaseViewModel
    {
        public ICommand NextPageCommand { get; protected set; }
        private string _text = string.Empty;
        public string Text 
        {
            set => SetProperty(ref _text, value);
            get => _text;
        }
        private bool _isNumberFounded = false;
        public bool IsNumberFounded
        {
            set => SetProperty(ref _isNumberFounded, value);
            get => _isNumberFounded;
        }

        /// <summary>
        /// The view owns this image control; the view model only changes its ThemedSource.
        /// </summary>
        private ThemedImage _image;

        public OCRViewModel(ref OCRView ocrView, ref ThemedImage image)
        {
            Text = Str.PageOcrContentText.Value();
            // Must be assigned before SetImage, which writes to _image.
            _image = image;
            SetImage(OcrScannerImages.DefaultImage);
            // This is an assignment, not a subscription, so it replaces any handler set earlier on
            // the view.
            ocrView.OnNumberFound = OnNumberFounded;
            NextPageCommand = new Command(OpenNextPage);
        }
        public async void OpenNextPage()
        {
            _analyticsService.TrackAction("Click","Usługi","doładowania skanuj dalej");
            // Text is passed as it stands, so before any number is found it carries the localized
            // prompt set in the constructor.
            await NavigationService.NavigateAsync<RechargeOcrNumberMobPage>(new DataBundle<string>(Text));
            // Runs only after the navigation task completes, so the new page is already pushed
            // when the previous one is removed.
            RemovePreviousPageFromNavigationStack();
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            if(MOSetting.FirstRunOcrScanner)
            {
                // The flag is saved as false before navigating, so the tutorial is not shown again
                // even if the navigation fails.
                MOSetting.FirstRunOcrScanner.Save(false);
                await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(TutorialType.OCR_SCANNER));
            }
        }
        private void OnNumberFounded(string number)
		{
            // Text is updated before IsNumberFounded flips, so bindings reacting to the flag
            // already see the new number.
            Text = number;
            SetImage(OcrScannerImages.OkImage);
            Log.d(this, number);
            IsNumberFounded = true;
        }

		private void SetImage(OcrScannerImages imageType)
		{
            // Any enum value other than these two cases leaves the current image unchanged.
            switch (imageType)
            {
                case OcrScannerImages.DefaultImage:
                    _image.ThemedSource = "scaner_ocr";
                    break;
                case OcrScannerImages.OkImage:
                    _image.ThemedSource = "scaner_ocr_ok";
                    break;
            }
        }
    }
}
