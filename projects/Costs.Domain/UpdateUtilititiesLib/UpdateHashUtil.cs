/*
 * Computes the SHA1 of a file by streaming it. Hashes are formatted as uppercase hex with two
 * digits per byte, so bytes 0A FF give 0AFF.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Costs.UpdateUtilititiesLib
{
	public static class UpdateHashUtil
	{
		public static byte[] ComputeHash(string distrFileName)
		{
			using (var sha1 = SHA1.Create())
			{
				using (var fileStream = File.OpenRead(distrFileName))
					return sha1.ComputeHash(fileStream);
			}
		}

		public static string HashToString(byte[] hash)
		{
			return String.Join("", hash.Select(x => x.ToString("X2")));
		}

		public static string ComputeHashString(string distrFileName)
		{
			return HashToString(ComputeHash(distrFileName));
		}
	}
}
