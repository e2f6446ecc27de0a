// Stands in for the Murmur library's MurmurHash factory (assembly "Murmur"), which is not served.
// Only what the code here calls: MurmurHash.Create128() giving a HashAlgorithm.
using System.Security.Cryptography;

namespace Murmur
{
    public static class MurmurHash
    {
        /// <summary>
        /// 128-bit MurmurHash3 (x64 variant), seed 0.
        /// </summary>
        public static HashAlgorithm Create128()
        {
            return new Murmur128();
        }
    }
}
