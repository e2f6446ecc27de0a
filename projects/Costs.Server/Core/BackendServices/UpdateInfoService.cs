/*
 * Keeps the record of the downloaded update both in memory and in persistent storage. The first
 * call to any public method loads it from UpdateInfoServerVarsService, reads return the cached
 * value, and writes go to storage before they replace the cache.
 */
using System;
using System.IO;
using Costs.Server.BackendServices;
using Costs.ServerData;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;

namespace Costs.Server.Core.BackendServices
{
    public class UpdateInfoService : IUpdateInfoService
    {
        private DownloadedUpdateInfo? _updateInfo;
        private bool _initialized;

        public UpdateInfoService(UpdateInfoServerVarsService updateInfoServerVarsService)
        {
            _updateInfoServerVarsService = updateInfoServerVarsService;
        }


        public DownloadedUpdateInfo? GetDownloadedVersion()
        {
            Init();
            return _updateInfo;
        }

        public void ClearDownloadedVersion()
        {
            Init();
            // Clearing stores a record whose fields are null or minimal rather than a null record,
            // so GetDownloadedVersion still returns a value afterwards; GetServerUpdateInfo treats
            // its empty DownloadedVersion as no update.
            SetDownloadedVersion(null, DateTimeOffset.MinValue, SimpleDate.Empty, null, null, null);
        }

        public void SetDownloadedVersion(string version, DateTimeOffset time, SimpleDate releaseDate, string filePath, string sha1, string commit)
        {
            Init();
            var fileInfo = filePath != null ? new FileInfo(filePath) : null;
            var dum = new DownloadedUpdateInfo()
            {
                DownloadedVersion = version,
                DownloadTime = time,
                ReleaseDate = releaseDate,
                FileName = fileInfo?.Name,
                FileTime = fileInfo?.LastWriteTime ?? DateTime.MinValue,
                Sha1 = sha1,
                Commit = commit
            };
            // Storage is written before the cache, so a failing write leaves the previous cached
            // record in place.
            _updateInfoServerVarsService.SetDownloadedVersion(dum);
            _updateInfo = dum;
        }

        private void Init()
        {
            if (_initialized)
                return;
            _updateInfo = _updateInfoServerVarsService.GetUpdateInfo();
            _initialized = true;
        }

        private readonly UpdateInfoServerVarsService _updateInfoServerVarsService;
    }
}
