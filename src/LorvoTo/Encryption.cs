/*
 * Encrypts and decrypts short strings with AES and turns the result into Base64 text. The key is
 * chosen by index from a fixed table of two strings.
 */
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System;

namespace LorvoTo
{
    public class Encryption
    {
        private static readonly string[] encryptionKey = {
             "PLACEHOLDER_JSON_KEY_32_BYTES___",
             "PLACEHOLDER_MAIN_KEY_32_BYTES___"
        };

        /// <summary>
        /// The key argument must be 0 or 1, or the array lookup throws. The UTF-8 bytes of the key
        /// string must be 16, 24 or 32 bytes long, or setting aes.Key throws. The IV of 16 zero
        /// bytes has to match the one in DecryptPassword.
        /// </summary>
        public static string EncryptPassword(string password, int key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(encryptionKey[key]);

            using (Aes aes = Aes.Create())
            {
                aes.Key = keyBytes;
                aes.IV = new byte[16];

                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream ms = new MemoryStream())
                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    using (StreamWriter writer = new StreamWriter(cs))
                    {
                        writer.Write(password);
                    }

                    // ms is read only after the writer is disposed, because disposing it flushes
                    // the final padded block through the CryptoStream.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string DecryptPassword(string encryptedPassword, int key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(encryptionKey[key]);
            // This runs outside the try, so text that is not valid Base64 throws FormatException
            // instead of returning an empty string.
            byte[] cipherBytes = Convert.FromBase64String(encryptedPassword);
          
            try
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Key = keyBytes;
                    aes.IV = new byte[16];

                    ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                    using (MemoryStream ms = new MemoryStream(cipherBytes))
                    using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    using (StreamReader reader = new StreamReader(cs))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                // A wrong key or damaged ciphertext ends up here and gives an empty string, the
                // same as decrypting an empty password.
                return "";
            }
        }
    }
}
