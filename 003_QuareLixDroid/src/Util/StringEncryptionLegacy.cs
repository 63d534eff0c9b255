/*
 * Reads a whole file and decrypts it from an older binary layout: a 12-byte IV, then a 16-byte
 * salt, then AES-GCM ciphertext, with no Base64 or separators. The cipher, key source and key
 * derivation are inherited from StringEncryption, so only the byte slicing differs.
 */
using System;
using System.Text;
using Javax.Crypto;
using Javax.Crypto.Spec;
using Java.IO;
using Java.Util;

namespace QuareLix.Droid.Util
{
    /// <summary>
    /// !!! Only used for legacy fallback!
    /// </summary>
    public class StringEncryptionLegacy : StringEncryption
    {
        private const int LOADING_BUFFER_SIZE = 4096;

        public string DecryptFromFile (File file)
        {
            // Reads in 4096-byte chunks until Read returns -1; presizing to the file length lets
            // the buffer hold the whole file without growing.
            ByteArrayOutputStream outputStream = new ByteArrayOutputStream((int) file.Length());
            using (FileInputStream inputStream = new FileInputStream(file))
            {
                int read;
                byte[] buffer = new byte[LOADING_BUFFER_SIZE];
                while ((read = inputStream.Read(buffer, 0, buffer.Length)) != -1)
                {
                    outputStream.Write(buffer,0, read);
                }
                
                outputStream.Flush();

                byte[] decode = Decrypt(outputStream.ToByteArray());
                return decode == null ? null : Encoding.UTF8.GetString(decode);
            }
        }

        /// <summary>
        /// Example: in a 100-byte file, bytes 0–11 are the IV, 12–27 the salt and 28–99 the
        /// ciphertext; input shorter than 28 bytes makes Array.Copy throw.
        /// </summary>
        private byte[] Decrypt (byte[] code)
        {
            Cipher cipher = CreateCipher();
            
            byte[] iv = new byte[IV_LENGTH];
            byte[] salt = new byte[SALT_LENGTH];
            Array.Copy(code, 0, iv, 0, IV_LENGTH);
            Array.Copy(code, IV_LENGTH, salt,0, SALT_LENGTH);

            IvParameterSpec ivParameterSpec = new IvParameterSpec(iv);
            cipher.Init(CipherMode.DecryptMode, CreateSecretKey(Key(), salt), ivParameterSpec);
            return cipher.DoFinal(Arrays.CopyOfRange(code, IV_LENGTH + SALT_LENGTH, code.Length));
            
        }
    }
}
