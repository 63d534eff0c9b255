/*
 * Shows a blocking notification built from an Alert and lets the user either continue into the app
 * or close it. Both options first delete the alert from the database, so it is not shown again.
 * OnAppearing fills the text from the alert. It chooses the two-button layout when the alert's
 * link is a protocol URL whose openApp parameter is "true".
 */
using System.Linq;
using System.Windows.Input;

using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Protocols;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;

using Xamarin.Forms;

namespace QuareLix.ViewModel
{
    public class ClearNotificationViewModel : BaseViewModel
    {
        string _applicationName;
        string _applicationVersion;
        string _content;
        bool _doubleButton;

        /// <summary>
        /// The alert received in Prepare; both commands delete it.
        /// </summary>
        Alert _alert;

        public string ApplicationName { get { return _applicationName; } set { SetProperty(ref _applicationName, value); } }
        public string ApplicationVersion { get { return _applicationVersion; } set { SetProperty(ref _applicationVersion, value); } }
        public string Content { get { return _content; } set { SetProperty(ref _content, value); } }
        public bool DoubleButton { get { return _doubleButton; } set { SetProperty(ref _doubleButton, value); } }

        /// <summary>
        /// Closing the app is offered only on Android; iOS and every other platform hide the
        /// button.
        /// </summary>
        public bool IsCloseAppButtonVisible
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return false;
                    case Device.Android:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public ICommand TopOption { get; protected set; }
        public ICommand BottomOption { get; protected set; }

        public ClearNotificationViewModel()
        {
            // Continues into the app: one modal page is popped if any is open, and then the splash
            // page is opened.
            TopOption = new Command(async () =>
            {
                await _dataBase.Remove(_alert);
                if (NavigationService.ModalStack.Any())
                {
                    await NavigationService.PopModalAsync();
                }
                await NavigationService.NavigateAsync<SplashPage>();
            });
            // Closes the app through the platform service; if no service is registered, only the
            // alert deletion happens.
            BottomOption = new Command(async () =>
            {
                await _dataBase.Remove(_alert);
                var closeApp = DependencyService.Get<ICloseApp>();
                closeApp?.CloseApplication();
            });
        }

        /// <summary>
        /// Only an AlertBundle is accepted; otherwise _alert stays null and OnAppearing fills
        /// nothing.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            var alertBundle = bundle as AlertBundle;
            if (alertBundle == null)
                return;

            _alert = alertBundle.Alert;
        }

        internal override async global::System.Threading.Tasks.Task OnAppearing(object navigationInParams)
        {
            // Set before the base call so the avatar is already hidden while the base appearing
            // logic runs.
            NavAvatarButtonIsVisible = false;

            await base.OnAppearing(navigationInParams);

            if (_alert != null)
            {
                // The full text is preferred; the short info is used only when the full text is
                // null or empty.
                Content = string.IsNullOrEmpty(_alert.mAlertInfo) ? _alert.mAlertShortInfo : _alert.mAlertInfo;

                // DoubleButton is decided only for protocol links; for any other link, or no link,
                // it keeps its current value.
                if (!string.IsNullOrEmpty(_alert.mAlertLinkUrl) && MOProtocol.IsProtocolUrl(_alert.mAlertLinkUrl))
                {
                    var mob_protocol = MOProtocol.FromUrl(_alert.mAlertLinkUrl);
                    // The comparison is exact and case-sensitive, so "True" or "1" leave a single
                    // button.
                    if (mob_protocol.Parameters.ContainsKey("openApp") && mob_protocol.Parameters["openApp"] == "true")
                    {
                        DoubleButton = true;
                    }
                    else
                    {
                        DoubleButton = false;
                    }
                }
            }
        }
    }
}
