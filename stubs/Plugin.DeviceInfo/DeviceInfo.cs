// Stands in for Plugin.DeviceInfo: the phone's id and system version. The id is made once and
// kept in the file "device-id" of the app's home folder (QUARELIX_HOME, else QuareLix under the
// user's local app data), so it stays the same across runs; the version is this machine's.
using System;
using System.IO;
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo.Abstractions
{
    public interface IDeviceInfo
    {
        string Id { get; }
        string Version { get; }
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; } = new HostDeviceInfo();

        class HostDeviceInfo : IDeviceInfo
        {
            string id;

            public string Id
            {
                get
                {
                    if (id != null)
                        return id;
                    var folder = Environment.GetEnvironmentVariable("QUARELIX_HOME");
                    if (string.IsNullOrEmpty(folder))
                        folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuareLix");
                    var path = Path.Combine(folder, "device-id");
                    if (!File.Exists(path))
                    {
                        Directory.CreateDirectory(folder);
                        File.WriteAllText(path, Guid.NewGuid().ToString("N").Substring(0, 16));
                    }
                    return id = File.ReadAllText(path).Trim();
                }
            }

            public string Version => Environment.OSVersion.Version.ToString();
        }
    }
}
