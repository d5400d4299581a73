/*
 * Encrypts short texts to Base64 ciphertext and decrypts them back with TripleDES. Encrypt and
 * Decrypt both build their cipher through Cipher, so a text must be decrypted with the same key
 * string it was encrypted with.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TALTETRA.Common
{
    /// <summary>Symmetric encryption of short texts such as the stored database password: TripleDES keyed by the MD5 of the key, as Base64 text.</summary>
    public static class EncDec
    {
        public static string Encrypt(string plain, string key)
        {
            using (TripleDES des = Cipher(key))
            {
                byte[] data = Encoding.UTF8.GetBytes(plain);
                // The UTF-8 bytes are padded to a multiple of 8 bytes before Base64. For example,
                // 5 bytes become 8 and 8 bytes become 16.
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string cipher, string key)
        {
            using (TripleDES des = Cipher(key))
            {
                // FromBase64String throws FormatException on text that is not Base64.
                byte[] data = Convert.FromBase64String(cipher);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static TripleDES Cipher(string key)
        {
            TripleDES des = TripleDES.Create();
            using (MD5 md5 = MD5.Create())
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
