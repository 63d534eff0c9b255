/*
 * Pairs string-to-string Encrypt and Decrypt methods.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface ICryptographyManager
    {
        string Encrypt(string lToEncrypt);

        string Decrypt(string lTodecrypt);
    }
}
