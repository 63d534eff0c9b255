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
    }

    public static class CrossFirebasePushNotification
    {
        public static IFirebasePushNotification Current { get; } = new LocalPushNotification();

        class LocalPushNotification : IFirebasePushNotification
        {
            string token;

            public string Token
            {
                get
                {
                    if (token != null)
                        return token;
                    var folder = Environment.GetEnvironmentVariable("QUARELIX_DATA");
                    if (string.IsNullOrEmpty(folder))
                        folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuareLix");
                    var path = Path.Combine(folder, "push-token");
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
