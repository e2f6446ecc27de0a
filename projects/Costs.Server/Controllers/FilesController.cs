/*
 * Moves file contents into and out of the file storage service, addressing each file by a content
 * hash. A read either takes a hash directly or resolves one from an owner type and file id through
 * the attached-file repository. It then checks the hash, confirms the file exists by asking for
 * its length, and copies the stored stream into a byte array. A write returns the hash that
 * storage assigns.
 */
using Costs.Domain;
using Costs.Server.Core.BackendServices.FileStore;
using Costs.Server.Repositories;
using Mirivex.Clr;
using System;
using System.IO;
using System.Web.Http;

namespace Costs.Server.Controllers
{
    /// <summary>
    /// Файлы, контроллер работает с файловым хранилищем
    /// </summary>
    [RoutePrefix("api/files")]
    public class FilesController : CostsControllerBase
    {
        private readonly IFileStorageService _fileStorageService;
        private readonly IAttachedFileRepository _attachedFileRepository;
        private readonly ILog log;

        public FilesController(IFileStorageService fileStorageService, IAttachedFileRepository attachedFileRepository, ILog log)
        {
            // Only the storage service is checked for null at construction. The repository and the
            // log are stored as given.
            _fileStorageService = fileStorageService ?? throw new ArgumentNullException(nameof(fileStorageService));
            _attachedFileRepository = attachedFileRepository;
            this.log = log;
        }

        [HttpGet]
        [Route("by-owner")]
        public byte[] GetFileByOwner(FileOwnerType ownerType, int fileid)
        {
            // If the repository yields a null or blank hash, CheckHash throws before storage is
            // touched.
            var hash = _attachedFileRepository.FindHash(ownerType, fileid);
            CheckHash(hash);
            return GetFileByHash(hash);
        }

        [HttpGet]
        [Route("filelengthbyhash")]
        public long GetFileLengthByHash(string hash)
        {
            CheckHash(hash);
            // A missing file gives 0 instead of an error, so a caller cannot tell an absent file
            // from an empty one.
            return _fileStorageService.GetFileLengthByHash(hash)
                .GetValueOrDefault();
        }

        [HttpPost]
        [Route("write")]
        public string PostFile(byte[] data)
        {
            return _fileStorageService.WriteFileGetHash(data);
        }

        [HttpGet]
        [Route("byhash")]
        public byte[] GetFileByHash(string hash)
        {
            CheckHash(hash);
            // The length lookup serves as an existence test. A missing file is logged and answered
            // with null, not an exception.
            var maybeLen = _fileStorageService.GetFileLengthByHash(hash);
            if (!maybeLen.HasValue)
            {
                log.Error("GetFileByHash: не найден файл с хэшем {0}", hash);
                return null;
            }

            return GetFile(hash);
        }

        private void CheckHash(string hash)
        {
            // This rejects only null, empty or whitespace hashes. Any other string is passed on to
            // storage as it is.
            if (string.IsNullOrWhiteSpace(hash))
            {
                throw new Exception("bad hash format");
            }
        }

        private byte[] GetFile(string hash)
        {
            CheckHash(hash);

            // The whole file body is buffered in memory, so memory use grows with file size. Both
            // streams are disposed even if copying throws.
            using (Stream s = _fileStorageService.GetFileBodyByHash(hash))
            using (var ms = new MemoryStream())
            {
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
