/*
 * Writing bytes returns a hash string, and that hash later retrieves the body stream or a nullable
 * length.
 */
using System.IO;

namespace Costs.Server.Core.BackendServices.FileStore
{
    public interface IFileStorageService
    {
        Stream GetFileBodyByHash(string hash);

        long? GetFileLengthByHash(string hash);

        string WriteFileGetHash(byte[] data);
    }
}
