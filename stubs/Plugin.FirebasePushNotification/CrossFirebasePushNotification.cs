// Stands in for Plugin.FirebasePushNotification: the phone's push registration. No push service
// is reached here. A token is made when first asked for (or on registering) and kept in the file
// "push-token" of the app's home folder (QUARELIX_HOME, else QuareLix under the user's local app
// data), as a registration would keep it; unregistering drops it, and registering makes a new one.
using System;
using System.IO;

namespace Plugin.FirebasePushNotification
{
    public interface IFirebasePushNotification
    {
        string Token { get; }
        void RegisterForPushNotifications();
        void UnregisterForPushNotifications();
    }

    public static class CrossFirebasePushNotification
    {
        public static IFirebasePushNotification Current { get; } = new LocalPushNotification();

        class LocalPushNotification : IFirebasePushNotification
        {
            readonly string path;
            bool unregistered;

            public LocalPushNotification()
            {
                var folder = Environment.GetEnvironmentVariable("QUARELIX_HOME");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuareLix");
                path = Path.Combine(folder, "push-token");
            }

            public string Token
            {
                get
                {
                    if (unregistered)
                        return null;
                    if (!File.Exists(path))
                        RegisterForPushNotifications();
                    return File.ReadAllText(path).Trim();
                }
            }

            public void RegisterForPushNotifications()
            {
                unregistered = false;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N"));
            }

            public void UnregisterForPushNotifications()
            {
                unregistered = true;
                File.Delete(path);
            }
        }
    }
}
