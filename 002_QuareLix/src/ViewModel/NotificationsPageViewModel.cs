/*
 * Lists the stored notifications as tiles and keeps the unread badge in line with them. Each load
 * reads the Alert table from the local database, orders it newest id first, and replaces the whole
 * Alerts collection. Opening and deleting an alert mark it read or remove it, then recount the
 * unread alerts for a number to set the app badge. ShowAlertDetails and
 * SetAsReadAndChangeBadgeIcon are static, so other view models can open an alert and update the
 * badge the same way.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;

using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;

using QuareLix.Tiles;
using QuareLix.View;

using Xamarin.Forms;

namespace QuareLix.ViewModel
{
    public class NotificationsPageViewModel : BaseMainViewModel
    {
        ObservableCollection<TileNotification> _alerts;
        bool _isAlertsListVisible;

        public ObservableCollection<TileNotification> Alerts { get { return _alerts; } set { SetProperty(ref _alerts, value); } }
        public bool IsAlertsListVisible { get { return _isAlertsListVisible; } set { SetProperty(ref _isAlertsListVisible, value); } }

        /// <summary>
        /// Stops early when CheckIfGoToCorrectPage returns true. Otherwise it clears the system
        /// tray notifications before loading the list.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            if (await CheckIfGoToCorrectPage())
                return;

            var notificationManager = DependencyService.Get<ISystemNotificationsManager>();
            notificationManager?.RemoveAll();

            await RefreshData();
        }

        /// <summary>
        /// The authInfo argument is not used; a refresh is just a reload from the local database.
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            IsAlertsListVisible = false;
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            ChangeViewProgressState(true);

            IsAlertsListVisible = false;
            // A null table becomes an empty list, so Alerts is never left null after a load.
            var alerts = await _dataBase.ReadTable<Alert>();
            if (alerts == null)
            {
                Alerts = new ObservableCollection<TileNotification>();
            }
            else
            {
                // Highest id first: ids 3, 7, 5 appear as 7, 5, 3.
                alerts = alerts.OrderByDescending(alert => alert.mId).ToList();
                Alerts = new ObservableCollection<TileNotification>(alerts.Select(alert => new TileNotification(alert)));
            }

            await UpdateNotifyIcon();

            // The list is shown only when it has at least one tile, after the progress state was
            // turned on above.
            IsAlertsListVisible = Alerts.Any();

            ChangeViewProgressState(false);
        }

        public async Task OpenAlertDetails(Alert alert)
        {
            _analyticsService.TrackAction("Click", "Wiadomości", "wiadomości tekst");
            // The badge count is taken for the last used product's mSecondApiId.
            await ShowAlertDetails(this, alert, LastUsedProduct.mSecondApiId);
        }

        /// <summary>
        /// Returns without doing anything when either argument is null. The order is to clear
        /// system notifications, save the read state, recount the badge, refresh the icon, and then
        /// open the details page.
        /// </summary>
        public static async Task ShowAlertDetails(BaseViewModel viewModel, Alert alert, string msisdn)
        {
            if (viewModel == null || alert == null)
                return;

            var notificationManager = DependencyService.Get<ISystemNotificationsManager>();
            notificationManager?.RemoveAll();

            await SetAsReadAndChangeBadgeIcon(alert, msisdn, true);
            await viewModel.UpdateNotifyIcon();
            await viewModel.NavigationService.NavigateAsync<NotificationDetailsPage>(new AlertBundle(alert));
        }

        /// <summary>
        /// A null alert skips the save but still recounts the badge.
        /// </summary>
        public static async Task SetAsReadAndChangeBadgeIcon(Alert alert, string msisdn, bool readStatus = true)
        {
            IDataBase dataBase = Ioc.Resolve<IDataBase>();
            if (alert != null)
            {
                alert.mIsRead = readStatus;
                await dataBase.SaveChangesInTable(alert);
            }

            // Only unread alerts for the given number count. For example, three alerts for that
            // number with one read gives a badge of 2.
            int count = (await dataBase.ReadTable<Alert>()).Count(a => !a.mIsRead && a.mMsisdn == msisdn);

            var badgeManager = DependencyService.Get<IBadgeManager>();
            badgeManager.PrepareBadge(count);
        }

        /// <summary>
        /// The tile is matched by mId, because the list holds TileNotification wrappers and not the
        /// alert itself.
        /// </summary>
        public async Task RemoveAlert(Alert alert, string title)
        {
            if (alert == null)
                return;

            await DisplayAlertTwoButtons(string.Format(Str.RemoveNotification.Value(), title), Str.Remove.Value(), Str.CANCEL.Value(),
                async () =>
                {
                    _analyticsService.TrackAction("Click", "Wiadomości", "wiadomości tekst usuń");
                    await _dataBase.Remove(alert);

                    var alertToRemove = Alerts.FirstOrDefault(a => a.SourceAlert.mId == alert.mId);

                    if (alertToRemove != null)
                    {
                        Alerts.Remove(alertToRemove);
                        IsAlertsListVisible = Alerts.Any();
                    }

                    // The badge here is recounted for MsisdnAccountCode.
                    await SetAsReadAndChangeBadgeIcon(alert, MsisdnAccountCode);
                    await UpdateNotifyIcon();
                });
        }
		
		/// <summary>
		/// Appends the new tile at the end without re-sorting and returns an already-completed
		/// task.
		/// </summary>
		public override Task OnNewNotificationReceived(Alert alert)
		{
            Alerts.Add(new TileNotification(alert));

            IsAlertsListVisible = Alerts.Any();
		    return Task.FromResult(false);
		}
    }
}
