/*
 * Runs one cleanup pass through two injected services. DoWork deletes old upload tasks first, then
 * deletes unused stored files. The calls are synchronous and in fixed order, so an exception from
 * the first call means the second never runs.
 */
using Costs.Server.BackendServices;
using Costs.Server.Core.BackendServices.FileStore;

/// <summary>
/// Задание очистки файла мусора после долгой работы программы
/// </summary>
internal class FileStorageCleaningTask
{
    private readonly IFileStorageCleaningService _fileStorageCleaningService;
    private readonly IUploadTaskCleaningService _uploadTaskCleaningService;

    public FileStorageCleaningTask(IFileStorageCleaningService fileStorageCleaningService,
                                             IUploadTaskCleaningService uploadTaskCleaningService)
    {
        _fileStorageCleaningService = fileStorageCleaningService;
        _uploadTaskCleaningService = uploadTaskCleaningService;
    }

    public void DoWork()
    {
        _uploadTaskCleaningService.DeleteOldUploadTasks();
        _fileStorageCleaningService.DeleteUnusedFiles();
    }
}
