/*
 * Copies bytes between streams while computing their MD5. With count -1 it copies until the source
 * is exhausted; otherwise it copies exactly count bytes, reading at most 64 KB at a time, and
 * throws IOException if the source ends early. For a count of 100000 it reads 65536, then 34464
 * bytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Costs.SyncUtility.Models
{
	public static class StreamUtility
	{
		public static byte[] TransferData(Stream sourceStream, Stream destinationStream, int count = -1)
		{
			if(count < -1)
				throw new ArgumentOutOfRangeException(nameof(count));

			var md5 = new MD5CryptoServiceProvider();
			md5.Initialize();

			var useAllSourceBytes = count == -1;
			var bytesRead = useAllSourceBytes ? int.MaxValue : count;
			var buffer = new byte[64 * 1024]; // видимое увеличение производительности при увеличении буфера до 64K
			int bytes;
			while ((useAllSourceBytes || bytesRead > 0) && (bytes = sourceStream.Read(buffer, 0, Math.Min(buffer.Length, bytesRead))) > 0)
			{
				md5.TransformBlock(buffer, 0, bytes, null, 0);
				destinationStream.Write(buffer, 0, bytes);
				if(!useAllSourceBytes)
					bytesRead -= bytes;
			}

			if(!useAllSourceBytes && bytesRead > 0)
				throw new IOException("неожиданный конец архива.");

			md5.TransformFinalBlock(buffer, 0, 0);
			return md5.Hash;
		}
	}
}
