using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ProductNote
{
    /// <summary>
    /// The encryption of a note's text with the key the user types (AES, the key derived from it
    /// with a salt of its own for each text).
    /// </summary>
    public class Encryption
    {
        /// <summary>
        /// How the note in the editor stands: Normal, shown encrypted (Encrypt) or decrypted for
        /// editing (Decrypt).
        /// </summary>
        public enum EncryptionMode { Normal, Encrypt, Decrypt }

        public static string Encrypt(string text, string key)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create()) random.GetBytes(salt);
            using (Aes aes = Create(key, salt))
            using (MemoryStream output = new MemoryStream())
            {
                output.Write(salt, 0, salt.Length);
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    crypto.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// The text, or null when the key is not the one it was encrypted with.
        /// </summary>
        public static string Decrypt(string encrypted, string key)
        {
            try
            {
                byte[] data = Convert.FromBase64String(encrypted);
                byte[] salt = new byte[16];
                Array.Copy(data, salt, salt.Length);
                using (Aes aes = Create(key, salt))
                using (MemoryStream output = new MemoryStream())
                {
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        crypto.Write(data, salt.Length, data.Length - salt.Length);
                    }
                    return Encoding.UTF8.GetString(output.ToArray());
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private static Aes Create(string key, byte[] salt)
        {
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key, salt, 10000))
            {
                Aes aes = Aes.Create();
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
                return aes;
            }
        }
    }
}
