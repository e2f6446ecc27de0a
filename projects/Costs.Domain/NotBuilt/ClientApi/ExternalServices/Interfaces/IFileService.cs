/*
 * File storage service where every member may throw FileServiceErrorException.
 */
using System.IO;
using Costs.Domain;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Files are fetched by owner type and Id or by hash, and uploads return the stored hash; the
    /// hash-based fetch is obsolete in favour of owner lookup.
    /// </summary>
    public interface IFileService
    {
        /// <exception cref="FileServiceErrorException"></exception>
        byte[] GetFileByOwner(FileOwnerType ownerType, int fileId);

        /// <exception cref="FileServiceErrorException"></exception>
        [System.Obsolete("use GetFileByOwner")]
        byte[] GetFileByHash(string hash);

        /// <exception cref="FileServiceErrorException"></exception>
        long GetFileLengthByHash(string hash);

        /// <exception cref="FileServiceErrorException"></exception>
        AttachedFileProperties GetFilePropertiesByOwner(FileOwnerType ownerType, int fileId);

        /// <exception cref="FileServiceErrorException"></exception>
        string PostFileAndGetHash(byte[] data);

        /// <exception cref="FileServiceErrorException"></exception>
        string PostFileAndGetHash(Stream stream);
    }
}
