/*
 * Drives a screen where the user enters a customer number and submits it. The Next command puts
 * the page into a busy state and sends a VerifyCustomerNumber request through the API interface.
 * It then restores the idle state and branches on the returned error code: code 0 opens
 * registration, code 1 opens the password reminder, and any other code shows its description in an
 * alert. SetPageStep always sets the progress state and IsVisible together.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.Navigation.Bundle;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.MOPages
{
    public class LoginByMailPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Bound to the number entry; sent unchanged to the verification call and passed into the
        /// bundle of whichever page opens next.
        /// </summary>
        private string _numberToRegister;

        private bool _isVisible;

        private enum PageStep
        {
            SUCCESS,
            IN_PROGRESS
        };

        public ICommand Next { get; protected set; }

        public string NumberToRegister
        {
            get { return _numberToRegister; }
            set { SetProperty(ref _numberToRegister, value); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value); }
        }

        public LoginByMailPageViewModel()
        {
            // Starts idle so the form is visible before any request is made.
            SetPageStep(PageStep.SUCCESS);

            Next = new Command(async () => { await NextStep(); });
        }

        private async Task NextStep()
        {
            // Hides the form and shows progress while the API call runs.
            SetPageStep(PageStep.IN_PROGRESS);

            VerifyCustomerNumber result = await SendClientVeryfication(NumberToRegister);

            // A null result or ApiDataError restores the idle state without navigating.
            if (result?.ApiDataError == null)
            {
                SetPageStep(PageStep.SUCCESS);
                return;
            }

            // Every branch below restores the idle state before it navigates or alerts, so the
            // form is visible again when the user returns.
            if (result.ApiDataError.ErrorCode == 0)
            {
                SetPageStep(PageStep.SUCCESS);
                await NavigationService.NavigateAsync<MORegistrationPage>(
                    new RegistrationBundle(RegistrationPageNavigationType.AL_USER, NumberToRegister));
            }
            else if (result.ApiDataError.ErrorCode == 1)
            {
                SetPageStep(PageStep.SUCCESS);
                await NavigationService.NavigateAsync<RemindPasswordPage>(
                    new RemindPasswordBundle(NumberToRegister, true));
            }
            else
            {
                SetPageStep(PageStep.SUCCESS);
                await DisplayAlert(result.ApiDataError.ErrorDescription);
            }
        }

        private async Task<VerifyCustomerNumber> SendClientVeryfication(string number)
        {
            VerifyCustomerNumber VCN = new VerifyCustomerNumber(number);
            // The `as` cast yields null when the returned object is not a VerifyCustomerNumber,
            // and NextStep treats that like a missing error.
            VCN = await _apiInterface.GetData(VCN) as VerifyCustomerNumber;

            return VCN;
        }

        /// <summary>
        /// SUCCESS is the idle state (progress off, content visible) and IN_PROGRESS is the busy
        /// one.
        /// </summary>
        private void SetPageStep(PageStep pageStep)
        {
            switch (pageStep)
            {
                case PageStep.SUCCESS:
                    ChangeViewProgressState(false);
                    IsVisible = true;
                    break;
                case PageStep.IN_PROGRESS:
                    ChangeViewProgressState(true);
                    IsVisible = false;
                    break;
            }
        }
    }
}
