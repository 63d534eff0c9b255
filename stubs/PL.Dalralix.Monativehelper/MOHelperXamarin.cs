// Stands in for PL.Dalralix.Monativehelper.MOHelperXamarin: the native helper that hands the app
// the password of its string encryption. Here the password is made at random once per install and
// kept in the file "key" of the app's home folder (QUARELIX_HOME, else QuareLix under the user's
// local app data), so what was encrypted in one run decrypts in the next; text encrypted on a
// phone does not decrypt here.
using System;
using System.IO;
using System.Security.Cryptography;

namespace PL.Dalralix.Monativehelper
{
    public static class MOHelperXamarin
    {
        static string key;

        public static string Key()
        {
            if (key != null)
                return key;
            var folder = Environment.GetEnvironmentVariable("QUARELIX_HOME");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuareLix");
            var path = Path.Combine(folder, "key");
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(path, Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)));
            }
            return key = File.ReadAllText(path).Trim();
        }
    }
}
