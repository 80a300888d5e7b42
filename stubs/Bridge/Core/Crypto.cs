// Stand-in for the bridge service's side of the client's Encryption.Encrypt: the inverse, keyed by the same token.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Bridge.Core
{
    public static class Crypto
    {
        /// <summary>Decrypts what Encryption.Encrypt(plainText, token) produced (AES-CBC, key SHA-256 of the token, IV first).</summary>
        public static string Decrypt(string cipherText, string token)
        {
            if (string.IsNullOrEmpty(cipherText)) return "";
            var data = Convert.FromBase64String(cipherText);
            using var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(token));
            return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16)));
        }

        public static string MD5Hash(string text) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text ?? ""))).ToLowerInvariant();
    }
}
