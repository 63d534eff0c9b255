using QuareLix.Utils;
using QuareLix.Utils.Interfaces;

namespace QuareLix
{
    /// <summary>
    /// Encrypts and decrypts strings through the platform's ICryptographyManager.
    /// </summary>
    public static class CryptographyExtensions
    {
        /// <summary>
        /// The manager is resolved on each call. What happens with null or failing input is up to
        /// that manager.
        /// </summary>
        public static string EncryptString(this string value)
        {
            return DependencyServiceExt.Get<ICryptographyManager>().Encrypt(value);
        }

        public static string DecryptString(this string value)
        {
            return DependencyServiceExt.Get<ICryptographyManager>().Decrypt(value);
        }
    }
}
