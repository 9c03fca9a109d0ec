using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SirioLib
{
    /// <summary>
    /// Password-based AES encryption of strings: the key comes from the password and a random
    /// salt (PBKDF2), and the result is Base64 text of salt, IV and cipher text.
    /// </summary>
    public static class StringCipher
    {
        private const int SaltSize = 16;
        private const int Iterations = 1000;

        public static string Encrypt(string plainText, string password)
        {
            byte[] salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using (Aes aes = Aes.Create())
            using (var kdf = new Rfc2898DeriveBytes(password, salt, Iterations))
            {
                aes.Key = kdf.GetBytes(32);
                aes.GenerateIV();
                using (var ms = new MemoryStream())
                {
                    ms.Write(salt, 0, salt.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses Encrypt; a wrong password or damaged text throws CryptographicException (or
        /// FormatException for text that is not Base64).
        /// </summary>
        public static string Decrypt(string cipherText, string password)
        {
            byte[] all = Convert.FromBase64String(cipherText);
            byte[] salt = new byte[SaltSize];
            Array.Copy(all, salt, SaltSize);
            using (Aes aes = Aes.Create())
            using (var kdf = new Rfc2898DeriveBytes(password, salt, Iterations))
            {
                aes.Key = kdf.GetBytes(32);
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(all, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                int start = SaltSize + iv.Length;
                using (var ms = new MemoryStream(all, start, all.Length - start))
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cs, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
