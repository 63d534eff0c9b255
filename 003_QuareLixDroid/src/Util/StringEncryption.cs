/*
 * Encrypts and decrypts strings with AES-GCM under a key derived from the string returned by Key()
 * and a random per-message salt. Encrypt draws a fresh IV and salt from the shared SecureRandom,
 * derives the key through CreateSecretKey, and joins IV, ciphertext and salt as Base64 separated
 * by MO_SEPARATOR. Decrypt splits that text and reverses the same steps with the stored IV and
 * salt.
 */
using System;
using System.Text;
using Javax.Crypto;
using Javax.Crypto.Spec;
using Java.Util;
using Java.Security;
using Java.Security.Spec;
using PL.Dalralix.Monativehelper;
using QuareLix.Utils;

namespace QuareLix.Droid.Util
{
    public class StringEncryption
    {
        private static SecureRandom _random = new SecureRandom();
        /// <summary>
        /// Protected so the legacy subclass can slice its binary layout with the same IV and salt
        /// sizes.
        /// </summary>
        protected const int IV_LENGTH = 12;
        protected const int SALT_LENGTH = 16;
        /// <summary>
        /// Key derivation runs 100 rounds and yields 256 bits, which gives an AES-256 key.
        /// </summary>
        private const int PBE_KEY_LENGTH = 256;
        private const int PBE_ITERATION_COUNT = 100;
        private const string KEY_ALGORITHM = "AES";

        /// <summary>
        /// Base64 output never contains a colon, so splitting on this separator cannot cut inside a
        /// field.
        /// </summary>
        private const string MO_SEPARATOR = ":MO:";
        private const string CIPHER_ALGORITHM = "AES/GCM/NoPadding";
        private const string SECRET_KEY_ALGORITHM = "PBCQohuQJA076Ddo992UnhNDE-GGL-SY";

        protected static Cipher CreateCipher() => Cipher.GetInstance(CIPHER_ALGORITHM);

        /// <summary>
        /// Derives the key deterministically: the same password and salt always give the same key,
        /// which is why the salt travels with each ciphertext. Returns null after logging on an
        /// empty password or any provider failure.
        /// </summary>
        public static ISecretKey CreateSecretKey(string password, byte[] salt)
        {
            try
            {
                if (string.IsNullOrEmpty(password))
                {
                    throw new Exception("No key specified for encryption");
                }

                PBEKeySpec keySpec =
                    new PBEKeySpec(password.ToCharArray(), salt, PBE_ITERATION_COUNT, PBE_KEY_LENGTH);

                SecretKeyFactory keyFactory = SecretKeyFactory.GetInstance(SECRET_KEY_ALGORITHM);
                ISecretKey keyTmp = keyFactory.GenerateSecret(keySpec);
                // The factory's raw key bytes are rewrapped under the AES algorithm name so the
                // AES cipher accepts the key.
                return new SecretKeySpec(keyTmp.GetEncoded(), KEY_ALGORITHM);
            }
            catch (Exception e)
            {
                Log.e(null, "Could not create secret key", e);
                return null;
            }
        }

        protected static string Key() => MOHelperXamarin.Key();

        /// <summary>
        /// Expects iv:MO:ciphertext:MO:salt as written by Encrypt. There is no catch here, so
        /// malformed Base64, fewer than three parts or a failed GCM check throw to the caller.
        /// </summary>
        public static string Decrypt(string todecrypt)
        {
            Cipher cipher = CreateCipher();

            string[] parts = todecrypt.Split(new string[] {MO_SEPARATOR}, StringSplitOptions.None);

            byte[] iv = System.Convert.FromBase64String(parts[0]);
            // The salt is the third field and the ciphertext the second, matching the order
            // Encrypt writes them.
            byte[] salt = System.Convert.FromBase64String(parts[2]);
            byte[] toDecrypt = System.Convert.FromBase64String(parts[1]);

            IvParameterSpec ivParams = new IvParameterSpec(iv);
            cipher.Init(CipherMode.DecryptMode, CreateSecretKey(Key(), salt), ivParams);

            // GCM checks its authentication tag here, so an altered field or a different key makes
            // DoFinal throw instead of returning wrong text.
            byte[] result = cipher.DoFinal(toDecrypt);

            return Encoding.UTF8.GetString(result);
        }

        /// <summary>
        /// Any failure is logged and yields null, so callers must handle a null result.
        /// </summary>
        public static string Encrypt(string lToEncrypt)
        {
            byte[] lBytesToEncrypt = Encoding.UTF8.GetBytes(lToEncrypt);

            try
            {
                byte[] iv = GenerateIV();
                byte[] salt = GenerateSalt();

                Cipher lCipher = CreateCipher();
                IvParameterSpec ivParameterSpec = new IvParameterSpec(iv);

                lCipher.Init(CipherMode.EncryptMode, CreateSecretKey(Key(), salt), ivParameterSpec);

                byte[] lEncryptedPassword = lCipher.DoFinal(lBytesToEncrypt);

                // Example: the 12-byte IV encodes to 16 Base64 characters and the 16-byte salt to
                // 24, so the output is those plus the encoded ciphertext and two separators.
                return System.Convert.ToBase64String(iv) +
                       MO_SEPARATOR +
                       System.Convert.ToBase64String(lEncryptedPassword) +
                       MO_SEPARATOR +
                       System.Convert.ToBase64String(salt);
            }
            catch (System.Exception e)
            {
                Log.e(null, "Could not Encrypt data", e);
                return null;
            }
        }

        /// <summary>
        /// Returns null after logging if the generator fails.
        /// </summary>
        private static byte[] RandomBytes(int length)
        {
            try
            {
                byte[] bytes = new byte[length];
                _random.NextBytes(bytes);
                return bytes;
            }
            catch (System.Exception e)
            {
                Log.e(null, "Could not generate bytes", e);
                return null;
            }
        }

        private static byte[] GenerateIV() => RandomBytes(IV_LENGTH);

        private static byte[] GenerateSalt() => RandomBytes(SALT_LENGTH);
    }
}
