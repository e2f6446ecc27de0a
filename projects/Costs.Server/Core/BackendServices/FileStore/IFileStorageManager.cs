/*
 * Extends IFileStorageService with item lookup by hash, a listing of all stored items, and
 * deletion of the unused files the caller passes in.
 */
using System.Collections.Generic;

namespace Costs.Server.Core.BackendServices.FileStore
{
    public interface IFileStorageManager: IFileStorageService
    {
        FileStorageItemInfo GetFileStorageItemInfo(string hash);

        IEnumerable<FileStorageItemInfo> GetAllFileStorageItems();

        void DeleteUnusedFiles(IEnumerable<FileStorageItemExtraInfo> files);
    }
}
