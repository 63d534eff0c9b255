/*
 * Collects an authorization code for an account and passes it back to the page that opened this
 * one through MessagingCenter. Prepare fills the number and message from an AccountCodeBundle.
 * AuthCommand sends the entered code and then navigates back. Any other way of leaving runs GoBack
 * while the cancelled flag is still set, so a cancellation message is sent instead.
 */
using System;

using QuareLix.Messages;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;

using Xamarin.Forms;

namespace QuareLix.ViewModel
{
    public class AccountCodePageViewModel : BaseViewModel
    {
        string _code;
        string _msisdn;
        string _message;

        /// <summary>
        /// Sends the entered code, then closes the page.
        /// </summary>
        public Command AuthCommand { get; protected set; }
        /// <summary>
        /// A changed code also re-raises IsAuthButtonEnabled, so the button enables as soon as the
        /// text is no longer blank.
        /// </summary>
        public string Code { get { return _code; } set { if (SetProperty(ref _code, value)) OnPropertyChanged(nameof(IsAuthButtonEnabled)); } }
        public string Msisdn { get { return _msisdn; } set { if (SetProperty(ref _msisdn, value)) OnPropertyChanged(nameof(MsisdnFormatted)); } }
        public string Message { get { return _message; } set { SetProperty(ref _message, value); } }
        /// <summary>
        /// Only a 9-character number is grouped. For example, "123456789" becomes "123 456789"
        /// after the first insert and "123 456 789" after the second. Any other length, or null, is
        /// returned unchanged.
        /// </summary>
        public string MsisdnFormatted { get { return (Msisdn?.Length == 9) ? Msisdn.Insert(3, " ").Insert(7, " ") : Msisdn; } }
        public bool IsAuthButtonEnabled { get { return !string.IsNullOrWhiteSpace(Code); } }

        /// <summary>
        /// Starts true, so leaving the page without authorizing counts as a cancel. AuthCommand
        /// clears it and nothing sets it back to true.
        /// </summary>
        private bool _isCancelled = true;

        public AccountCodePageViewModel()
        {
            IsLockPageAfterResumeEnabled = false;
            InitializeCommands();
        }

        /// <summary>
        /// Writes the backing fields directly, so no property-changed notifications are raised
        /// here.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            var accountCodeBundle = bundle as AccountCodeBundle;
            if (accountCodeBundle == null)
                return;

            _msisdn = accountCodeBundle.MsisdnAccountCode;
            _message = accountCodeBundle.Message;
        }

        private void InitializeCommands()
        {
            AuthCommand = new Command(async () =>
            {
                // Must be cleared before GoBack runs, or GoBack would also send the cancelled
                // message.
                _isCancelled = false;
                _analyticsService.TrackAction("Click", "Wymagana autoryzacja", "wymagana autoryzacja autoryzuj");
                MessagingCenter.Send<object, AccountCodeAuthorizedMessage>(this, nameof(AccountCodeAuthorizedMessage), new AccountCodeAuthorizedMessage { Code = Code });
                await GoBack();
            });
        }

        protected override NavBarMenuButtonType RequestedButtonType() => NavBarMenuButtonType.Cancel;

        /// <summary>
        /// Sends the cancelled message only when the code was not submitted, then runs the normal
        /// back navigation.
        /// </summary>
        internal override async global::System.Threading.Tasks.Task GoBack()
        {
            if (_isCancelled)
                MessagingCenter.Send<object, AccountCodeCancelledMessage>(this, nameof(AccountCodeCancelledMessage), new AccountCodeCancelledMessage());

            await base.GoBack();
        }
    }
}
