using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TelroTor.Instruments
{
    /// <summary>
    /// Stored passwords are the base64 of their UTF-8 text. Encrypt is AES-256-CBC (PKCS7) with the
    /// SHA-256 of the key's UTF-8 bytes as the AES key; the output is base64 of a random 16-byte IV
    /// followed by the cipher text. MD5Hash is the lowercase hex MD5 of the UTF-8 bytes.
    /// </summary>
    public static class Encryption
    {
        public static string ToBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string FromBase64(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        public static string Encrypt(string plainText, string key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
                aes.GenerateIV();
                var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), aes.IV);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        public static string MD5Hash(string text)
        {
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        }
    }
}
