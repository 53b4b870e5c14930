using System;
using System.Security.Cryptography;
using System.Text;

namespace Chime.Utils
{
    /// <summary>
    /// Encrypts the stored secrets of the settings with AES under this class's own fixed key and
    /// vector, as base64 text.
    /// </summary>
    public class SimplerAES
    {
        private static readonly byte[] Key = { 225, 248, 210, 156, 122, 183, 228, 73, 141, 1, 32, 104, 239, 45, 101, 10, 29, 41, 76, 114, 195, 106, 136, 32, 3, 65, 150, 25, 220, 227, 19, 79 };

        private static readonly byte[] Vector = { 38, 208, 139, 130, 176, 77, 182, 142, 169, 158, 225, 112, 253, 8, 59, 90 };

        /// <summary>
        /// Throws on invalid UTF-8, so text that is not such ciphertext is not taken for it.
        /// </summary>
        private static readonly Encoding StrictUtf8 = new UTF8Encoding(false, true);

        public string Encrypt(string plainText)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, Vector))
            {
                var bytes = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>
        /// Returns the value unchanged when it is null, empty or not such ciphertext, since a
        /// setting may hold a plain value.
        /// </summary>
        public string TryDecrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return cipherText;

            try
            {
                using (var aes = Aes.Create())
                using (var decryptor = aes.CreateDecryptor(Key, Vector))
                {
                    var bytes = Convert.FromBase64String(cipherText);
                    return StrictUtf8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException || e is ArgumentException)
            {
                return cipherText;
            }
        }
    }
}
