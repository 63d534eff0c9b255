/*
 * Exposes string encryption and decryption to shared code by delegating to Util.StringEncryption.
 * Any exception is logged and turned into a null result, so callers must treat null as a failure.
 */
using System;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.CryptographyManager))]
namespace QuareLix.Droid.Impl
{
    public class CryptographyManager : ICryptographyManager
    {
        public string Decrypt(string lTodecrypt)
        {
            try
            {
                return Util.StringEncryption.Decrypt(lTodecrypt);
            }
            catch (Exception x)
            {
                Utils.Log.e(null, "Error while decrypting data", x);
                return null;
            }
        }

        public string Encrypt(string lToEncrypt)
        {
            try
            {
                return Util.StringEncryption.Encrypt(lToEncrypt);
            }
            catch (Exception x)
            {
                Utils.Log.e(null, "Error while encrypting data", x);
                return null;
            }
        }
    }
}
