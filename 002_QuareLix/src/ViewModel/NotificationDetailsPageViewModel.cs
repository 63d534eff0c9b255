/*
 * Shows one notification in detail and carries out its action. Prepare stores the Alert from an
 * AlertBundle. OnAppearing fills the title, date, body, image and action flag from it. GoCommand
 * sends protocol links to the deeplink service and other links to GoToNotificationUrl. An alert
 * with no link is routed by its category name. DeleteCurrentAlert asks for confirmation before
 * removing the alert and leaving the page.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;

using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Navigation.Bundle;

using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Protocols;

using Xamarin.Forms;

namespace QuareLix.ViewModel
{
    public class NotificationDetailsPageViewModel : BaseViewModel
    {
        string _title;
        string _date;
        string _content;
        bool _hasAction;
        UriImageSource _imageUri;

        /// <summary>
        /// The alert being shown, set only by Prepare; OnAppearing reads it without a null check.
        /// </summary>
        Alert _alert;

        public ICommand GoCommand { get; private set; }

        /// <summary>
        /// Turns on the floating action button for this page.
        /// </summary>
        protected override bool HasFabInternal { get { return true; } }
        public string Title { get { return _title; } set { SetProperty(ref _title, value); } }
        public string Date { get { return _date; } set { SetProperty(ref _date, value); } }
        public string Content { get { return _content; } set { SetProperty(ref _content, value); } }
        public bool HasAction { get { return _hasAction; } set { SetProperty(ref _hasAction, value); } }
        public UriImageSource ImageUri { get { return _imageUri; } set { SetProperty(ref _imageUri, value); } }

        public NotificationDetailsPageViewModel()
        {
            GoCommand = new Command(async () => await MakeActionForAlert(_alert));
        }

        public override void Prepare(NavigationBundle bundle)
        {
            var alertBundle = bundle as AlertBundle;
            if (alertBundle == null)
                return;

            _alert = alertBundle.Alert;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            NavAvatarButtonIsVisible = false;

            await base.OnAppearing(navigationInParams);

            // An empty or whitespace name falls back to the default title text.
            Title = string.IsNullOrWhiteSpace(_alert.mAlertName) ? Str.vNPMTitleDefault.Value() : _alert.mAlertName;
            Date = _alert.mAlertTimeStampLongString;
            Content = string.IsNullOrEmpty(_alert.mAlertInfo) ? _alert.mAlertShortInfo : _alert.mAlertInfo;
            // The action button shows for a link, or for any category other than MOBILE_NO_ACTION,
            // even with no link. In that case the command opens the category's page.
            HasAction = !string.IsNullOrEmpty(_alert.mAlertLinkUrl) || (_alert.mAlertCategory != Alert.AlertCategory.MOBILE_NO_ACTION);

            // The image is set only when a URL exists; the Uri constructor throws on a string that
            // is not an absolute URI.
            if (!string.IsNullOrEmpty(_alert.mAlertImageUrl))
                ImageUri = new UriImageSource { Uri = new Uri(_alert.mAlertImageUrl) };
        }

        /// <summary>
        /// Does nothing without an alert; otherwise the title is shown in the confirmation text.
        /// </summary>
        public async Task DeleteCurrentAlert()
        {
            if (_alert == null)
                return;

            // The delete and back navigation run only in the confirm callback, so cancelling
            // leaves both the alert and the page in place.
            await DisplayAlertTwoButtons(string.Format(Str.RemoveNotification.Value(), Title), Str.Remove.Value(), Str.CANCEL.Value(), async () =>
            {
                await _dataBase.Remove(_alert);
                await GoBack();
            });
        }

        /// <summary>
        /// Picks one of three routes from the link. Because this check uses IsNullOrWhiteSpace
        /// while HasAction uses IsNullOrEmpty, a whitespace-only link takes the category branch.
        /// </summary>
        private async Task MakeActionForAlert(Alert alert)
        {
            if (alert == null)
                return;

            // Sets the flag on the object only; this method does not save it to the database.
            alert.mIsRead = true;

            if (!string.IsNullOrWhiteSpace(alert.mAlertLinkUrl))
            {
                if (MOProtocol.IsProtocolUrl(alert.mAlertLinkUrl))
                {
                    var protocol = MOProtocol.FromUrl(alert.mAlertLinkUrl);
                    await Ioc.Resolve<IDeeplinksService>().Handle(protocol, NavigationService, alert);
                }
                else
                {
                    await GoToNotificationUrl(alert.mAlertLinkUrl);
                }
            }
            else
            {
                // With no link, the category's enum name is passed as the deeplink key.
                await Ioc.Resolve<IDeeplinksService>().Handle(alert.mAlertCategory.ToString(), NavigationService);
            }
        }
    }
}
