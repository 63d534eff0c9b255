namespace QuareLix.Utils
{
    /// <summary>
    /// Every method has an empty body, so calling them has no effect.
    /// </summary>
    public class BackgroundTaskHelper
    {
        public static void UnregisterAlertTask()
        {
        }

        public static void UnregisterCheckingTokenTimestampTask()
        {
        }

        public static void RegisterCheckingTokenTimestampTask()
        {
        }

        public static void RegisterAlertTask()
        {
        }

        public static void RemoveSystemNotifications()
        {
        }
    }
}
