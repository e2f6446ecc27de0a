/*
 * Encrypts and decrypts strings with AES under one key, derived once per process by PBKDF2 with
 * 1000 iterations from a fixed passphrase and salt, so both sides that use this class derive the
 * same key. Encrypt puts a freshly generated IV in front of the ciphertext and base64-encodes the
 * whole; Decrypt reads back that same layout. The key is the only shared state; each call creates
 * and disposes its own Aes instance.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Costs.Tools.Core
{
    /// <summary>
    /// Шифрование AES (CBC, PKCS7) строк, передаваемых между клиентом и сервером приложений
    /// (например, учётных данных при получении токена). Ключ общий для обеих сторон;
    /// случайный вектор инициализации записывается перед шифротекстом, результат - base64.
    /// </summary>
    public class AESCryptoServiceProvider : ICryptoServiceProvider
    {
        private const string Passphrase = "Costs.ClientServer.Credentials";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("Costs.Tools.Core.AES");
        /// <summary>
        /// Static fields initialize in declaration order, so Salt is already set when DeriveKey
        /// runs.
        /// </summary>
        private static readonly byte[] Key = DeriveKey();

        private static byte[] DeriveKey()
        {
            using (var derive = new Rfc2898DeriveBytes(Passphrase, Salt, 1000))
            {
                // 32 bytes gives an AES-256 key.
                return derive.GetBytes(32);
            }
        }

        public string Encrypt(string plainText)
        {
            if (plainText == null) throw new ArgumentNullException(nameof(plainText));

            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                // A new random IV per call makes two encryptions of the same text differ.
                aes.GenerateIV();
                using (var encryptor = aes.CreateEncryptor())
                using (var ms = new MemoryStream())
                {
                    // The IV is written unencrypted ahead of the ciphertext so Decrypt can read it
                    // back: 16 bytes, AES's 128-bit block.
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(bytes, 0, bytes.Length);
                    }

                    // ToArray runs after the CryptoStream is disposed, which writes the final
                    // padded block; reading inside that using would lose it.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public string Decrypt(string cipherText)
        {
            if (cipherText == null) throw new ArgumentNullException(nameof(cipherText));

            // Text that isn't valid base64 throws FormatException before any decryption.
            var data = Convert.FromBase64String(cipherText);
            using (var aes = Aes.Create())
            {
                // BlockSize is 128 bits, so the first 16 bytes are the IV; shorter input is
                // rejected here.
                var iv = new byte[aes.BlockSize / 8];
                if (data.Length < iv.Length) throw new CryptographicException("Шифротекст слишком короткий");
                Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
                aes.Key = Key;
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                using (var ms = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (var reader = new StreamReader(cs, Encoding.UTF8))
                {
                    // A wrong key or corrupted data usually shows up here as a padding
                    // CryptographicException.
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
