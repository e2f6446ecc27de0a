/*
 * Deletes stored files that no attachment record still refers to. It asks the attached-file
 * repository for the hashes in use and hands that set to the file storage manager, which does the
 * deletion.
 */
using Costs.Server.Repositories;

namespace Costs.Server.Core.BackendServices.FileStore
{
    class FileStorageCleaningService : IFileStorageCleaningService
    {
        private readonly IFileStorageManager _fileStorageManager;
        private readonly IAttachedFileRepository _attachedFileRepository;

        public FileStorageCleaningService(IFileStorageManager fileStorageManager, 
            IAttachedFileRepository attachedFileRepository)
        {
            _fileStorageManager = fileStorageManager;
            _attachedFileRepository = attachedFileRepository;
        }

        public void DeleteUnusedFiles()
        {
            // The hashes are gathered first so the storage manager can treat any file whose hash
            // is absent from this set as unused.
            var usedFiles = _attachedFileRepository.GetUsedFileHashes();

            _fileStorageManager.DeleteUnusedFiles(usedFiles);
        }
    }
}
