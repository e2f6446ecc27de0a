/*
 * Declares file storage operations: reading file bytes by owner or by hash, reading a file's
 * length and properties, and posting bytes or a stream to get back a hash string.
 */
using System;
using System.IO;
using Costs.Domain;
using JetBrains.Annotations;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
	public interface IFileService
	{
		[Pure, NotNull]
		byte[] GetFileByOwner(FileOwnerType ownerType, int fileId);

		/// <summary>
		/// Marked obsolete, so callers get a compiler warning that points them to GetFileByOwner.
		/// </summary>
		[Obsolete("use GetFileByOwner")]
		[Pure, NotNull]
		byte[] GetFileByHash([NotNull] string hash);

		long GetFileLengthByHash([NotNull] string hash);

		[Pure]
		AttachedFileProperties GetFilePropertiesByOwner(FileOwnerType ownerType, int fileId);

		string PostFileAndGetHash([NotNull] byte[] data);

		string PostFileAndGetHash([NotNull] Stream stream);
	}
}
