/*
 * Encrypt turns UTF-8 text into AES ciphertext and then Base64, and Decrypt reverses this with the
 * same key string. Both build the cipher through Create, so a given key string always yields the
 * same key and IV.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MIAS.Common.Foundation.Utility
{
    /// <summary>
    /// 存档加密：AES，密钥与向量由 key 推出，密文为 Base64
    /// </summary>
    public static class General
    {
        public static string Encrypt(string data, string key)
        {
            using (Aes aes = Create(key))
            {
                byte[] plain = Encoding.UTF8.GetBytes(data);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string data, string key)
        {
            using (Aes aes = Create(key))
            {
                // Trim drops surrounding whitespace, such as a trailing newline in a file, before
                // Base64 decoding. Invalid Base64 still throws FormatException.
                byte[] cipher = Convert.FromBase64String(data.Trim());
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes Create(string key)
        {
            // Mode and padding are left at the Aes defaults, which are CBC and PKCS7.
            Aes aes = Aes.Create();
            // SHA-256 produces 32 bytes, so AES runs with a 256-bit key. MD5 produces the 16 bytes
            // an AES IV needs.
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
            aes.IV = MD5.HashData(Encoding.UTF8.GetBytes(key));
            return aes;
        }
    }
}
