// Stands in for Plugin.FirebasePushNotification: the phone's push registration. No push service
// is reached here; the token is made once and kept in the file "push-token" of the app's data
// folder (QUARELIX_DATA, else QuareLix under the user's local app data), as a registration would
// keep it.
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
            string token;

            static string TokenPath
            {
                get
                {
                    var folder = Environment.GetEnvironmentVariable("QUARELIX_DATA");
                    if (string.IsNullOrEmpty(folder))
                        folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuareLix");
                    return Path.Combine(folder, "push-token");
                }
            }

            public void RegisterForPushNotifications() => _ = Token;

            // The token is given up; the next registration makes a new one.
            public void UnregisterForPushNotifications()
            {
                token = null;
                File.Delete(TokenPath);
            }

            public string Token
            {
                get
                {
                    if (token != null)
                        return token;
                    var path = TokenPath;
                    var folder = Path.GetDirectoryName(path);
                    if (!File.Exists(path))
                    {
                        Directory.CreateDirectory(folder);
                        File.WriteAllText(path, Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N"));
                    }
                    return token = File.ReadAllText(path).Trim();
                }
            }
        }
    }
}
