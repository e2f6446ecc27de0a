using System;
using System.Security.Cryptography;
using System.Text;

namespace Mirivex.Clr.CryptoAlgorithms
{
    /// <summary>
    /// MD5 of a text as a number (written from its caller, the grouping list's OLAP merge key).
    /// </summary>
    public static class Md5Extensions
    {
        /// <summary>The first eight bytes of the MD5 of the text's UTF-8 bytes.</summary>
        public static long CreateMd5(this string text)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToInt64(md5.ComputeHash(Encoding.UTF8.GetBytes(text)), 0);
        }
    }
}
