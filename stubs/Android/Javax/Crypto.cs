// Stand-in for Mono.Android's Javax.Crypto and Javax.Crypto.Spec namespaces, doing the work with
// .NET: AES/GCM/NoPadding ciphers (tag appended, as in Java) and password-based keys derived with
// PBKDF2 (HMAC-SHA1 when the standard SHA1 name is asked for, HMAC-SHA256 for any other name).
using System;
using System.Security.Cryptography;
using System.Text;
using Java.Security;
using Java.Security.Spec;

namespace Javax.Crypto
{
    public enum CipherMode { EncryptMode = 1, DecryptMode = 2 }

    public partial interface ISecretKey : IKey { }

    public partial class Cipher : Java.Lang.Object
    {
        const int TagLength = 16;
        CipherMode _mode;
        byte[] _key, _iv;

        public static Cipher GetInstance(string transformation)
        {
            // Only AES/GCM/NoPadding is known here, while Java's providers accept many more
            // transformations.
            if (transformation != "AES/GCM/NoPadding") throw new NoSuchAlgorithmException(transformation);
            return new Cipher();
        }

        public void Init(CipherMode opmode, ISecretKey key, Spec.IvParameterSpec @params)
        {
            if (key == null) throw new InvalidKeyException("No key");
            _mode = opmode;
            _key = key.GetEncoded();
            _iv = @params.IV;
        }

        public byte[] DoFinal(byte[] input)
        {
            using (var gcm = new AesGcm(_key, TagLength))
            {
                if (_mode == CipherMode.EncryptMode)
                {
                    var output = new byte[input.Length + TagLength];
                    gcm.Encrypt(_iv, input, output.AsSpan(0, input.Length), output.AsSpan(input.Length));
                    return output;
                }
                var plain = new byte[input.Length - TagLength];
                gcm.Decrypt(_iv, input.AsSpan(0, plain.Length), input.AsSpan(plain.Length), plain);
                return plain;
            }
        }
    }

    public partial class SecretKeyFactory : Java.Lang.Object
    {
        HashAlgorithmName _hash;

        public static SecretKeyFactory GetInstance(string algorithm)
        {
            // Any name but PBKDF2WithHmacSHA1 gives HMAC-SHA256 here, while Java throws
            // NoSuchAlgorithmException for an unknown name.
            return new SecretKeyFactory { _hash = algorithm == "PBKDF2WithHmacSHA1" ? HashAlgorithmName.SHA1 : HashAlgorithmName.SHA256 };
        }

        public ISecretKey GenerateSecret(IKeySpec keySpec)
        {
            var spec = (Spec.PBEKeySpec)keySpec;
            var password = Encoding.UTF8.GetBytes(spec.Password);
            var key = Rfc2898DeriveBytes.Pbkdf2(password, spec.Salt, spec.IterationCount, _hash, spec.KeyLength / 8);
            return new Spec.SecretKeySpec(key, "PBKDF2");
        }
    }
}

namespace Javax.Crypto.Spec
{
    public partial class IvParameterSpec : Java.Lang.Object, IAlgorithmParameterSpec
    {
        public IvParameterSpec(byte[] iv) { IV = (byte[])iv.Clone(); }
        public byte[] IV { get; }
    }

    public partial class PBEKeySpec : Java.Lang.Object, IKeySpec
    {
        public PBEKeySpec(char[] password, byte[] salt, int iterationCount, int keyLength)
        {
            Password = password; Salt = salt; IterationCount = iterationCount; KeyLength = keyLength;
        }

        public char[] Password { get; }
        public byte[] Salt { get; }
        public int IterationCount { get; }
        public int KeyLength { get; }
    }

    public partial class SecretKeySpec : Java.Lang.Object, ISecretKey, IKeySpec
    {
        readonly byte[] _key;

        public SecretKeySpec(byte[] key, string algorithm) { _key = (byte[])key.Clone(); Algorithm = algorithm; }

        public string Algorithm { get; }
        public byte[] GetEncoded() => (byte[])_key.Clone();
    }
}
