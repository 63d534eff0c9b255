/*
 * Static wrappers that look up the platform's IBackgroundTaskManager through Xamarin's
 * DependencyService on every call and forward the request to it. When no implementation is
 * registered, the lookup yields null and the null-conditional call makes the method do nothing.
 * The class keeps no state, so the methods can be called in any order.
 */
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

namespace QuareLix.Utils
{
    /// <summary>
    /// Hands the work to the platform's IBackgroundTaskManager.
    /// </summary>
    public class BackgroundTaskHelper
    {
        public static void UnregisterAlertTask()
        {
            DependencyService.Get<IBackgroundTaskManager>()?.UnregisterAlertTask();
        }

        public static void UnregisterCheckingTokenTimestampTask()
        {
            DependencyService.Get<IBackgroundTaskManager>()?.UnregisterCheckingTokenTimestamp();
        }

        public static void RegisterCheckingTokenTimestampTask()
        {
            DependencyService.Get<IBackgroundTaskManager>()?.RegisterCheckingTokenTimestamp();
        }

        public static void RegisterAlertTask()
        {
            DependencyService.Get<IBackgroundTaskManager>()?.RegisterAlertTask();
        }

        public static void RemoveSystemNotifications()
        {
            DependencyService.Get<IBackgroundTaskManager>()?.RemoveSystemNotifications();
        }
    }
}
