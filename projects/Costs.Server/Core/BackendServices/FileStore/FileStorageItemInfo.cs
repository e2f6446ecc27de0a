/*
 * Plain record of a stored file: its hash, creation time, size and extra metadata.
 */
using System;

namespace Costs.Server.Core.BackendServices.FileStore
{
    public class FileStorageItemInfo
    {
        public string Hash;
        public DateTime CreatedAt;
        public long Size;
        public FileStorageItemExtraInfo ExtraInfo;
    }
}
