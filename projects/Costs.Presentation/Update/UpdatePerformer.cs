/*
 * Downloads an update executable in two stages, checks it against a published SHA-1 and can launch
 * a saved update silently. GetUpdateAsync first fetches a hash file derived from the link; only
 * when that succeeds and yields a non-empty hash does it start the executable download, whose
 * completion handler compares the computed hash with the stored one. Cancellation, errors, an
 * empty hash, a mismatch and success are each reported through GetUpdateCompleted, and the
 * downloaded file is then deleted. The sha1 field carries state from the first stage to the
 * second.
 */
namespace Costs.Presentation.Update
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Security;
    using System.Text;
    using System.Windows.Forms;
    using ApplicationsConstants;
    using Infrastructure;
    using Mirivex.Clr;
    using Mirivex.Helpers;
    using UpdateUtilititiesLib;

    using __ = System.String;

    /// <summary>
    /// Result of one download outcome; UpdateFilePath is set only for outcomes of the executable
    /// stage.
    /// </summary>
    public class UpdateDownloadingArgs
    {
        public UpdateDownloadingArgs(UpdateDownloadingStatus status, Exception error, string updateFilePath = null)
        {
            Status = status;
            Error = error;
            UpdateFilePath = updateFilePath;
        }

        public UpdateDownloadingStatus Status { get; set; }
        public Exception Error { get; set; }
        public string UpdateFilePath { get; set; }
    }

    public class UpdatePerformer
    {
        private IWebFileLoader exeFileLoader;
        private IWebFileLoader sha1FileLoader;

        private string sha1;
        private string changeLog;

        private readonly ILog logger;

        /// <summary>
        /// Handlers run before DeleteFile removes the downloaded file, so a handler that needs the
        /// update must copy it, for example with ExtractUpdateToFile, during the call.
        /// </summary>
        public event Action<UpdateDownloadingArgs> GetUpdateCompleted;
        /// <summary>
        /// Forwarded only from the executable download; see the subscription in GetUpdateAsync.
        /// </summary>
        public event Action<ProgressChangedEventArgs> DownloadProgressChanged;

        public UpdatePerformer(ILog logger)
        {
            // A null logger is replaced by a dummy before wrapping, and every message gets the
            // "[UpdatePerformer] " prefix.
            logger = logger ?? new DummyLogger();
            this.logger = new LogSelectorProxy(logger, $"[{nameof(UpdatePerformer)}] ");
        }

        /// <summary>
        /// Replaces every ".exe" in the link, so "Setup.exe" becomes "Setup.exe.sha1".
        /// </summary>
        private string CreateHashLink(string link) => link.Replace(".exe", ".exe.sha1");

        public void SetChangeLog(string changeLog) => this.changeLog = changeLog;

        /// <summary>
        /// Starts the hash download and returns at once; the executable download starts only from
        /// the hash handler, after a usable hash is read.
        /// </summary>
        public void GetUpdateAsync(string link)
        {
            sha1FileLoader = new AviraWebFileLoaderAdapter(new NLogLogger());
            sha1FileLoader.LoadingComplete += args =>
            {
                // The path is read before branching so every branch can delete the file.
                var loadedSha1File = sha1FileLoader.GetLoadedFilePath();
                if (args.Cancelled || sha1FileLoader.LoadingCanceled)
                {
                    GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Canceled, args.Error));
                    logger.Error("Скачивание sha1 обновления отменено.");
                    DeleteFile(loadedSha1File);
                }
                else
                {
                    if (args.Error != null)
                    {
                        GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Error, args.Error));
                        logger.Error("Произошла ошибка при скачивании sha1 обновления.");
                        DeleteFile(loadedSha1File);
                    }
                    else
                    {
                        logger.Info("Sha1 обновления успешно скачан.");

                        var hashStr = File.ReadAllText(loadedSha1File);
                        // The hash is the text before the first space, so for "<hash> Setup.exe"
                        // only "<hash>" is kept; an empty file gives an empty string and is
                        // reported as a corrupt hash file.
                        sha1 = hashStr.Split(' ').FirstOrDefault();

                        if (__.IsNullOrEmpty(sha1))
                        {
                            GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Error, new Exception("Файл с sha1 испорчен")));
                            logger.Error("Файл с sha1 испорчен");
                            DeleteFile(loadedSha1File);
                            return;
                        }

                        // The hash text is already held in sha1, so the file is no longer needed.
                        DeleteFile(loadedSha1File);

                        exeFileLoader = new AviraWebFileLoaderAdapter(new NLogLogger());
                        exeFileLoader.LoadingComplete += UpdateLoadingComplete;
                        // Adds the event's delegate as it is at this moment; handlers subscribed
                        // later are not called for this download, and none are called if there are
                        // no subscribers now.
                        exeFileLoader.DownloadProgressChanged += DownloadProgressChanged;
                        // Downloads the original link, not the hash link.
                        exeFileLoader.StartLoading(link);
                    }
                }
            };

            sha1FileLoader.StartLoading(CreateHashLink(link));
        }

        public void CancelLoading()
        {
            logger.Info("Загрузка обновления была отменена.");
            // Acts only once the executable download has been created; earlier calls just log.
            if (exeFileLoader != null)
                exeFileLoader.CancelLoading();
        }

        public bool TryAutoPerformSavedUpdate(string updateFilePath)
        {
            logger.Info("Попытка установки скачанного обновления.");

            // The temp directory is cleared and a new random .exe name is used, so the launched
            // copy is separate from updateFilePath.
            string tmpExeFile = CreateTmpExeFile();
            CopyUpdateToFile(tmpExeFile, updateFilePath);

            var startInfo = new System.Diagnostics.ProcessStartInfo(tmpExeFile)
            {
                Arguments = "/Silent /run",
                ErrorDialog = false
            };

            // Returns false only for a Win32Exception from Process.Start; failures while creating
            // or copying the temp file are logged and rethrown.
            try
            {
                System.Diagnostics.Process.Start(startInfo);
                return true;
            }
            catch (Win32Exception exception)
            {
                logger.Error("Ошибка создания процесса - {0}.", exception.Message);
                return false;
            }
        }

        public void ExtractUpdateToFile(string filePath, string updateFilePath)
        {
            // Creates an empty target file when it is missing; the copy then overwrites its
            // content.
            if (File.Exists(filePath) == false)
            {
                using (File.Create(filePath))
                { }
            }
            CopyUpdateToFile(filePath, updateFilePath);
        }

        private void CopyUpdateToFile(string targetFilePath, string updateFilePath)
        {
            try
            {
                // Reads the whole update into one memory buffer and writes it to the target;
                // failures are logged with the target path and rethrown.
                using (var sourceFileStream = File.OpenRead(updateFilePath))
                {
                    var buffer = new byte[sourceFileStream.Length];
                    sourceFileStream.Read(buffer, 0, (int)sourceFileStream.Length);
                    File.WriteAllBytes(targetFilePath, buffer);
                }
            }
            catch (Exception exception)
            {
                logger.Error("Ошибка при копировании файла обновления - {0}. {1}.", targetFilePath, exception.Message);
                throw;
            }
        }

        private string CreateTmpExeFile()
        {
            try
            {
                var tmpExeFileDirecotryPath = CostsPaths.TmpExeDir(Application.ProductName);

                var tmpDir = Directory.CreateDirectory(tmpExeFileDirecotryPath);
                // Removes files left by earlier runs before the new file is created.
                FileSystemUtils.ClearDirectory(tmpDir);

                var tmpExeFilePath = Path.Combine(tmpExeFileDirecotryPath, Path.ChangeExtension(Path.GetRandomFileName(), ".exe"));
                // Creates the file empty so the path exists before the update bytes are copied in.
                File.WriteAllText(tmpExeFilePath, String.Empty);
                return tmpExeFilePath;
            }
            catch (Exception exception)
            {
                logger.Error("Ошибка при создании временного файла. {0}.", exception.Message);
                throw;
            }
        }

        private bool ValidateCheckSumm(string file)
        {
            string fileSha1 = BytesToHexString(UpdateHashUtil.ComputeHash(file));
            return sha1 == fileSha1;
        }

        private static string BytesToHexString(byte[] arr)
        {
            var sb = new StringBuilder();
            // Each byte becomes two uppercase hex digits, e.g. 10 gives "0A" and 255 gives "FF";
            // the comparison with sha1 is case-sensitive, so the hash file must use uppercase.
            foreach (var t in arr)
                sb.AppendFormat("{0:X2}", t);

            return sb.ToString();
        }

        private void UpdateLoadingComplete(AsyncCompletedEventArgs args)
        {
            // Read before branching so every outcome can pass the path and then delete the file.
            var loadedFile = exeFileLoader.GetLoadedFilePath();

            if (args.Cancelled || exeFileLoader.LoadingCanceled)
            {
                logger.Error("Загрузка обновления отменена");
                GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Canceled, args.Error, loadedFile));
                DeleteFile(loadedFile);
            }
            else if (args.Error != null)
            {
                logger.Error("Загрузка обновления завершилась ошибкой");
                GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Error, args.Error, loadedFile));
                DeleteFile(loadedFile);
            }
            else
            {
                var fileSha1 = UpdateHashUtil.ComputeHash(loadedFile);
                var fileSha1Str = BytesToHexString(fileSha1);
                // A mismatch is reported as a SecurityException and the file is deleted without a
                // successful outcome being raised.
                if (fileSha1Str != sha1)
                {
                    logger.Error("Некорректная контрольная сумма скачанного файла. Возможно файл был поврежден при загрузке или подменен.");
                    GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Error, new SecurityException("Некорректная контрольная сумма загруженного файла."), loadedFile));
                    DeleteFile(loadedFile);
                    return;
                }
                logger.Info("Обновление успешно загружено");
                GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Successful, args.Error, loadedFile));
                DeleteFile(loadedFile);
            }
        }

        private void DeleteFile(string path)
        {
            try
            {
                // Null, empty or missing paths are skipped; a failed delete is logged and rethrown
                // after the completion event has already been raised.
                if (string.IsNullOrEmpty(path) == false && File.Exists(path))
                    File.Delete(path);
            }
            catch (Exception exception)
            {
                logger.Error("Ошибка при удалении файла '{0}'. {1}.", path, exception.Message);
                throw;
            }
        }

    }

}
