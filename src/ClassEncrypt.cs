using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PictoRoam
{
    /// <summary>
    /// パスワードによる文字列の暗号化・復号（AES、Base64）
    /// </summary>
    public static class ClassEncrypt
    {
        private const int SaltSize = 16;
        private const int IvSize = 16;
        private const int MacSize = 32;
        private const int Iterations = 10000;

        /// <summary>
        /// Encrypts with AES under a key derived from the password and a random salt. The output is
        /// Base64 of salt, IV, cipher text and an HMAC that DecryptString checks.
        /// </summary>
        public static string EncryptString(string text, string password)
        {
            byte[] salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            using (var aes = Aes.Create())
            {
                DeriveKeys(password, salt, out byte[] aesKey, out byte[] macKey);
                aes.Key = aesKey;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher;
                using (var encryptor = aes.CreateEncryptor())
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);

                using (var output = new MemoryStream())
                {
                    output.Write(salt, 0, salt.Length);
                    output.Write(aes.IV, 0, aes.IV.Length);
                    output.Write(cipher, 0, cipher.Length);
                    using (var hmac = new HMACSHA256(macKey))
                    {
                        byte[] mac = hmac.ComputeHash(output.ToArray());
                        output.Write(mac, 0, mac.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>
        /// Throws when the text is not EncryptString's output or the password is not the one it
        /// was encrypted with.
        /// </summary>
        public static string DecryptString(string text, string password)
        {
            byte[] data = Convert.FromBase64String(text);
            if (data.Length < SaltSize + IvSize + MacSize + 16)
                throw new CryptographicException("The text is not encrypted data.");

            byte[] salt = new byte[SaltSize];
            Array.Copy(data, 0, salt, 0, SaltSize);
            DeriveKeys(password, salt, out byte[] aesKey, out byte[] macKey);

            int signedLength = data.Length - MacSize;
            using (var hmac = new HMACSHA256(macKey))
            {
                byte[] mac = hmac.ComputeHash(data, 0, signedLength);
                int diff = 0;
                for (int i = 0; i < MacSize; i++)
                    diff |= mac[i] ^ data[signedLength + i];
                if (diff != 0)
                    throw new CryptographicException("The password does not match.");
            }

            using (var aes = Aes.Create())
            {
                aes.Key = aesKey;
                byte[] iv = new byte[IvSize];
                Array.Copy(data, SaltSize, iv, 0, IvSize);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, SaltSize + IvSize, signedLength - SaltSize - IvSize);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static void DeriveKeys(string password, byte[] salt, out byte[] aesKey, out byte[] macKey)
        {
            using (var kdf = new Rfc2898DeriveBytes(password, salt, Iterations))
            {
                aesKey = kdf.GetBytes(32);
                macKey = kdf.GetBytes(32);
            }
        }
    }
}
