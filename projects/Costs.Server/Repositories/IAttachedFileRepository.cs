/*
 * Finds one attached file's hash by owner type and file id, and lists the file hashes in use.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Server.Core.BackendServices.FileStore;

namespace Costs.Server.Repositories
{
    public interface IAttachedFileRepository
    {
        string FindHash(FileOwnerType ownerType, int fileid);
        ICollection<FileStorageItemExtraInfo> GetUsedFileHashes();
    }
}
