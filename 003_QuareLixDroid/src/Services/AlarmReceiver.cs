/*
 * Android broadcast receiver that branches on the intent's action string and ignores any action it
 * does not know. Two actions post a Xamarin.Forms MessagingCenter message to start periodic work.
 * One action reads the stored alerts and shows a system notification, unless the app seems to be
 * in the foreground. The last action shows a token notification built from the intent's extras.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using QuareLix.DataModel.UserLayer;
using QuareLix.Droid.Impl;
using static QuareLix.Droid.Impl.BackgroundTaskManager;
using QuareLix.Droid.Util;
using QuareLix.Utils;
using Xamarin.Forms;
using QuareLix.DataModel.DataBase;
using System.Collections.Generic;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;

namespace QuareLix.Droid.Services
{
    [BroadcastReceiver]
    public class AlarmReceiver : BroadcastReceiver
    {
        public override async void OnReceive(Context context, Intent intent)
        {
            switch (intent.Action)
            {
                case "scheduleAlert":
                    // time to start periodic alert check service
                    MessagingCenter.Send(new StartAlertTaskMessage(), nameof(StartAlertTaskMessage));
                    break;

                case "scheduleToken":
                    //time to start periodic token timestamp service
                    MessagingCenter.Send(new StartTokenTimestampService(), nameof(StartTokenTimestampService));
                    break;
                case "displayNormalNotifications":
                    // OnReceive is async void and returns to Android at its first await, so
                    // GoAsync keeps the broadcast pending until Finish is called in the finally
                    // block, whether or not the work succeeds.
                    var pendingResult = GoAsync();
                    try
                    {
                        await DisplayNotification();
                    }
                    catch (System.Exception e)
                    {
                        // The exception is logged and not rethrown, because an exception leaving
                        // an async void method has no caller to catch it.
                        Log.d(null, "Failed to display notification from receiver: " + e);
                    }
                    finally
                    {
                        pendingResult.Finish();
                    }
                    break;
                case "displayTokensNotification":
                    var accounts = intent.GetStringExtra("accounts");
                    var multiple = intent.GetBooleanExtra("isMultiple", false);
                    // If an extra is missing, userId becomes -1 and isMultiple becomes false, and
                    // accounts may be null; these values are passed on as they are.
                    var id = intent.GetIntExtra("userId", -1);
                    SystemNotificationsHelperTokens.Me.DisplayNotification(id, accounts, multiple);
                    break;
            }
        }

        /// <summary>
        /// Initializes the database only if it has not been initialized yet, then reads every Alert
        /// row before deciding whether to notify.
        /// </summary>
        static async Task DisplayNotification()
        {
            var db = Ioc.Resolve<IDataBase>();
            if (!db.IsInitialized)
            {
                await db.Init();
            }

            var um = Ioc.Resolve<IUserManager>();

            List<Alert> alerts = await db.ReadTable<Alert>();
            // The notification is skipped only when the application reports it is probably in the
            // foreground (a missing application or flag counts as false) and the current page's
            // binding context is a BaseViewModel.
            if ((((Android.App.Application.Context.ApplicationContext as MainApplication)?.AppProbablyInForeground.Get()) ?? false)
                && App.CurrentPage?.BindingContext is QuareLix.ViewModel.BaseViewModel)
            {
                Log.d(null, "Got new alerts from receiver when the app is in foreground");
            }
            else
            {
                // If the user manager has no active user, one is chosen from all users stored in
                // the same database.
                SystemNotificationsHelperAlerts.Me.DisplayNotification( um.ActiveUser ?? UsersUtil.GetActiveUser(await UsersUtil.GetAllUsers(db)), alerts, true);
            }
        }
    }
}
