/*
 * Pairs register and unregister calls for an alert task and for token-timestamp checking, plus a
 * call that removes system notifications.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface IBackgroundTaskManager
    {
        void RegisterAlertTask();

        void RemoveSystemNotifications();

        void UnregisterAlertTask();

        void RegisterCheckingTokenTimestamp();

        void UnregisterCheckingTokenTimestamp();
    }
}
