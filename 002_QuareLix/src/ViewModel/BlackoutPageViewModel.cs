/*
 * Shows a blocking information screen with a message passed in through navigation. The screen
 * offers a retry that restarts from the splash page and, in developer mode, a link to developer
 * configuration. Prepare stores the message, and OnAppearing turns it into the displayed title and
 * content. On appearing it also deletes an active user marked as temporary.
 */
using System;
using System.Windows.Input;

using QuareLix.Utils;
using QuareLix.Navigation.Bundle;

using QuareLix.DataModel;
using QuareLix.View;
using QuareLix.View.Sys;

using Xamarin.Forms;

namespace QuareLix.ViewModel
{
    public class BlackoutPageViewModel : BaseViewModel
    {
        string _blackoutMessage;
        string _title = string.Empty;
        string _content = string.Empty;

        /// <summary>
        /// Called with each new title so the hosting page can show it outside the binding.
        /// </summary>
        public Action<string> SetTitleAction { get; set; }
        /// <summary>
        /// The callback runs only when the title actually changes.
        /// </summary>
        public string Title { get { return _title; } set { if (SetProperty(ref _title, value)) SetTitleAction?.Invoke(value); } }
        public string Content { get { return _content; } set { SetProperty(ref _content, value); } }

        public bool DevOptionVisibility { get { return GlobalSettings.DeveloperMode; } }

        public ICommand TryAgainCommand { get; protected set; }
        public ICommand DevConfigurationCommand { get; protected set; }

        public BlackoutPageViewModel()
        {
            HasNavBar = true;
            TryAgainCommand = new Command(TryAgain);
            NavAvatarButtonIsVisible = false;
            IsLockPageAfterResumeEnabled = false;
            // Opens developer configuration with a true flag in its bundle.
            DevConfigurationCommand = new Command(async () => await NavigationService.NavigateAsync<DevConfigurationPage>(new DataBundle<bool>(true)));
        }

        /// <summary>
        /// Only a DataBundle&lt;string&gt; is accepted; any other bundle leaves the message unset.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            var blackoutBundle = bundle as DataBundle<string>;
            if (blackoutBundle == null)
                return;

            _blackoutMessage = blackoutBundle.Data;
        }

        internal override async global::System.Threading.Tasks.Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            Title = Str.INFORMATION_TITLE.Value();
            // A null or empty message falls back to the default blackout text; otherwise leading
            // whitespace is trimmed.
            Content = string.IsNullOrEmpty(_blackoutMessage) ? Str.ERROR_BLACK_OUT_MESSAGE.Value() : _blackoutMessage.TrimStart();
            // A temporary user is removed from storage and cleared as the active user, so a retry
            // does not continue with it.
            if (_userManager.ActiveUser != null && _userManager.ActiveUser.mTemporrary == true)
            {
                await _userManager.RemoveUser(_userManager.ActiveUser);
                _userManager.ActiveUser = null;
            }
        }

        /// <summary>
        /// Restarts the app flow by showing the splash screen.
        /// </summary>
        public void TryAgain()
        {
            App.ShowScreen<SplashPage>();
        }
    }
}
