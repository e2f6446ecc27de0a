using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Costs.Server.Core.BackendServices.FileStore
{
    /// <summary>
    /// The name a file body is stored under: its MD5 hash as upper-case hex, two characters per byte
    /// (the same form the DB update that moved the files into the store uses).
    /// </summary>
    public static class CryptoHelpers
    {
        public static string CalculateMD5HashString(byte[] data)
        {
            using (var md5 = MD5.Create())
            {
                var bytes = md5.ComputeHash(data);
                return bytes.Aggregate(new StringBuilder(bytes.Length * 2), (sb, b) => sb.Append(b.ToString("X2"))).ToString();
            }
        }
    }
}
