/*
 * Builds a new SimplerAES for each call; Decrypt gives back its input when that input is null,
 * empty or not such ciphertext.
 */
namespace Chime.Utils
{
    /// <summary>
    /// Static access to SimplerAES.
    /// </summary>
    public static class Encryptor
    {
        public static string Encrypt(string plainText)
        {
            return new SimplerAES().Encrypt(plainText);
        }

        public static string Decrypt(string cipherText)
        {
            return new SimplerAES().TryDecrypt(cipherText);
        }
    }
}
