/*
 * Declares one parameterless operation that deletes unused stored files.
 */
namespace Costs.Server.Core.BackendServices.FileStore
{
    public interface IFileStorageCleaningService
    {
        void DeleteUnusedFiles();
    }
}
