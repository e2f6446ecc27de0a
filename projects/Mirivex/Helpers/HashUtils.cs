using HashAlgorithm = System.Security.Cryptography.HashAlgorithm;
using System;
using System.Text;
using System.Security.Cryptography;
using Murmur;


namespace Mirivex.Helpers
{
    public class HashUtils
    {
        public static string GetMurmurHashUtf8(string s)
        {
            // I think the returned hash should be the same on all platforms, so I specify UTF8 encoding.
            var bytes = Encoding.UTF8.GetBytes(s);
            return GetMurmurBase64Url(bytes);
        }

        /// <summary>
        /// Returns the 16-byte Murmur3 hash as URL-safe Base64 without padding, always 22
        /// characters long.
        /// </summary>
        public static string GetMurmurBase64Url(byte[] data)
        {
            // Force 128-bit Murmur3 hash.
            HashAlgorithm murmurHash = MurmurHash.Create128();
            var bytes = murmurHash.ComputeHash(data);
            //Уменьшаем длинну имени с помощью нескольких хитростей
            return Convert.ToBase64String(bytes)
                .TrimEnd('=') //Убираем '=' в конце т воспринимают это как разделитель записей
                .Replace('+', '-')//Заменяем '+' и '/', так как фтп и http воспринимают эти знаки как разделители
                .Replace('/', '_');
        }
    }
}
