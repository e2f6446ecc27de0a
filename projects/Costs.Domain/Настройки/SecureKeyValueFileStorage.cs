/*
 * Keeps string settings in a key-value file, encrypted with Windows DPAPI at machine scope, with
 * the key itself as extra entropy. Saving encrypts the value and writes it as Base64 text. Loading
 * reads, decodes and decrypts it, and falls back to the default when data is missing or cannot be
 * decrypted.
 */
using Costs.KeyValueLib;
using System;
using System.Security.Cryptography;
using System.Text;


namespace Costs.Настройки
{
    /// <summary>
    /// Доступ к простому защищённому хранилищу данных.
    /// Если читается из другого DPAPI scope - выдаёт defaultValue
    /// </summary>
    public class SecureKeyValueFileStorage : KeyValueFileStorage
    {
        public SecureKeyValueFileStorage(string configPath) : base(configPath)
        {
        }

        public virtual void SaveSecureStrValue(string key, string value)
        {
            // The key doubles as entropy, so a ciphertext copied under another key will not
            // decrypt.
            SaveKeyValue(key, Encrypt(value, key));
        }

        public virtual string LoadSecureStrValue(string key, string defaultValue)
        {
            try
            {
                string raw = LoadStrValue(key, null);
                if (raw == null) return defaultValue;
                return Decrypt(raw, key);
            }
            catch (CryptographicException)
            {
                // Data protected on another machine or with different entropy fails here and
                // yields the default.
                return defaultValue;
            }
            catch (FormatException)
            {
                // Stored text that is not valid Base64 lands here.
                return defaultValue;
            }
        }

        public static string Encrypt(string data, string salt)
        {
            var bytes = Encoding.Unicode.GetBytes(data);
            var addEn = Encoding.Unicode.GetBytes(salt);
            var m = ProtectedData.Protect(bytes, addEn, DataProtectionScope.LocalMachine);
            return Convert.ToBase64String(m);
        }

        public static string Decrypt(string cipher, string salt)
        {
            var bytes = Convert.FromBase64String(cipher);
            var addEn = Encoding.Unicode.GetBytes(salt);
            var m = ProtectedData.Unprotect(bytes, addEn, DataProtectionScope.LocalMachine);
            return Encoding.Unicode.GetString(m);
        }
    }
}
