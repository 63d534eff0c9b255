/*
 * Starts and stops two background jobs, an alert task and a token timestamp check, by publishing
 * Xamarin.Forms MessagingCenter messages. The code that does the work subscribes elsewhere and
 * must use the same message type and key string, because the empty marker classes carry no data
 * and only that type and key route each request.
 */
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.BackgroundTaskManager))]
namespace QuareLix.Droid.Impl
{
    public class BackgroundTaskManager : IBackgroundTaskManager
    {
        public class StartAlertTaskMessage
        {
        }

        public class StopAlertTaskMessage
        {
        }

        public class StartTokenTimestampService
        {
        }

        public class StopTokenTimestampService
        {
        }

        public void RegisterAlertTask()
        {
            var message = new StartAlertTaskMessage();
            MessagingCenter.Send(message, "StartAlertTaskMessage");
        }

        public void RegisterCheckingTokenTimestamp()
        {
            var message = new StartTokenTimestampService();
            MessagingCenter.Send(message, "StartTokenTimestampService");
        }

        /// <summary>
        /// Android needs no action for this call, so the method is empty.
        /// </summary>
        public void RemoveSystemNotifications(){}


        public void UnregisterAlertTask()
        {
            var message = new StopAlertTaskMessage();
            MessagingCenter.Send(message, "StopAlertTaskMessage");
        }

        public void UnregisterCheckingTokenTimestamp()
        {
            var message = new StopTokenTimestampService();
            MessagingCenter.Send(message, "StopTokenTimestampService");
        }
    }
}
