/*
 * Keeps uploaded files in one folder, each named by the MD5 hash string of its content, with an
 * optional ".hash.info" JSON sidecar holding extra data. WriteFileGetHash stores bytes and returns
 * the hash, and the read methods locate files by that hash. DeleteUnusedFiles takes the current
 * list of used files and marks every other stored file with the time it became unlinked. It
 * deletes files unlinked over a month ago, then removes sidecars without a body. GetFileNameByHash
 * validates every hash before any path is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Mirivex.Clr;
using ApplicationsConstants;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Costs.Server.Core.BackendServices.FileStore
{
    public class FileStorageService : IFileStorageManager, IFileStorageService
    {
        /// <summary>
        /// Sidecar metadata files are named as the body's hash plus this extension.
        /// </summary>
        private const string InfoFileExtension = ".info";

        private readonly ILog log;
        /// <summary>
        /// Supplies the current time for unlinked marks and for the expiration cutoff.
        /// </summary>
        private readonly IDateTimeSource _dateTimeSource;

        public FileStorageService(
            ILog log,
            IDateTimeSource dateTimeSource)
        {
            this.log = log;
            this._dateTimeSource = dateTimeSource;
        }

        public void DeleteUnusedFiles(IEnumerable<FileStorageItemExtraInfo> usedFiles)
        {
            // Обновляем используемые файлы
            foreach (var f in usedFiles)
            {
                // Each used entry's sidecar is rewritten first so it matches the entry passed in.
                UpdateFileInfo(f);
            }

            // ToDictionary throws if two used entries share a hash, compared ignoring case.
            var used = usedFiles.ToDictionary(x => x.hash, StringComparer.OrdinalIgnoreCase);

            var new_file_infos = (
                from file in GetAllFileStorageItems()
                where !used.ContainsKey(file.Hash)
                select file
            ).ToArray();

            // Для файлов без информации
            // или файлов, добавленных пользователем в процессе работы, но не привязанных к базе данных
            // устанавливаем время, когда они перестали использоваться
            foreach (var file in new_file_infos)
            {
                // A missing or unreadable sidecar gives null here, so a fresh one is written
                // holding only the hash and the unlinked time.
                if (file.ExtraInfo is null)
                {
                    log.Debug("Найден неиспользуемый файл {0}. Отмечен на удаление", file.Hash);
                    var info = new FileStorageItemExtraInfo { hash = file.Hash };
                    info.SetUnlinkedDate(_dateTimeSource.GetDateTime());
                    UpdateFileInfo(info);
                }
                else if (file.ExtraInfo.GetUnlinkedDate() is null)
                {
                    log.Debug("Найден неиспользуемый файл {0}. Отмечен на удаление", file.Hash);
                    file.ExtraInfo.SetUnlinkedDate(_dateTimeSource.GetDateTime());
                    UpdateFileInfo(file.ExtraInfo);
                }
            }

            // Удаляем файлы, отвязанные раньше expirationDate
            var expirationDate = _dateTimeSource.GetDateTime().Date.AddMonths(-1);
            // The folder is scanned again so that the unlinked dates just written are seen. For
            // example, at 15 March 10:00 the cutoff is 15 February 00:00: a file unlinked on 14
            // February is deleted, one unlinked on 16 February stays.
            var unlinked_files = (
                from file in GetAllFileStorageItems()
                where !used.ContainsKey(file.Hash) &&
                    file.ExtraInfo?.GetUnlinkedDate() is {} dt &&
                    dt < expirationDate
                select file
            ).ToArray();

            foreach (var f in unlinked_files)
                DeleteFile(f.Hash);

            // Удаляем невостребованные файлы с расширением .info
            DeleteWildInfos(used);
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it. FileShare.Read lets other
        /// readers open the same file at once.
        /// </summary>
        public Stream GetFileBodyByHash(string hash)
        {
            var fileName = GetFileNameByHash(hash);
            // A missing file gives an empty stream rather than an error. An invalid hash still
            // throws from GetFileNameByHash.
            if (!File.Exists(fileName))
                return Stream.Null;

            return new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Returns null when no body exists for the hash.
        /// </summary>
        public long? GetFileLengthByHash(string hash)
        {
            var fi = new FileInfo(GetFileNameByHash(hash));
            if (!fi.Exists)
                return null;
            return fi.Length;
        }

        public string WriteFileGetHash(byte[] data)
        {
            if (!Directory.Exists(CostsPaths.FilesPath))
                Directory.CreateDirectory(CostsPaths.FilesPath);

            // Identical content gives the same hash, so a second write of the same bytes finds the
            // file and writes nothing.
            string hash = CryptoHelpers.CalculateMD5HashString(data);
            string filename = GetFileNameByHash(hash);

            if (!File.Exists(filename))
            {
                // Bytes go to a ".tmp" name first and are then moved, so a file under the hash
                // name only appears once fully written. Leftover ".tmp" files fail CheckHashString
                // and are ignored by the scan.
                var tmpfile = filename + ".tmp";
                File.WriteAllBytes(tmpfile, data);
                File.Move(tmpfile, filename);
            }

            return hash;
        }

        public FileStorageItemInfo GetFileStorageItemInfo(string hash)
        {
            var fileInfo = new FileInfo(GetFileNameByHash(hash));
            if (!fileInfo.Exists)
                return null;

            if (!CheckHashString(hash))
                return null;

            var info = new FileStorageItemInfo();
            // Uses the creation time, whereas the directory scan reports the last write time.
            info.CreatedAt = fileInfo.CreationTime;
            info.Hash = hash;
            info.Size = fileInfo.Length;

            return info;
        }

        public IEnumerable<FileStorageItemInfo> GetAllFileStorageItems()
        {
            // ToList makes the whole folder scan and sidecar parsing run once, at this call.
            return GetAllFileStorageItems_().ToList();
        }

        /// <summary>
        /// Removes both the body and its sidecar, skipping whichever is absent.
        /// </summary>
        private void DeleteFile(string hash)
        {
            log.Info("Удаление неиспользуемого файла {0}", hash);
            var file = new FileInfo(GetFileNameByHash(hash));
            if (file.Exists)
                file.Delete();

            var infoFile = new FileInfo(GetInfoFileNameByHash(hash));
            if (infoFile.Exists)
                infoFile.Delete();
        }

        private IEnumerable<FileStorageItemInfo> GetAllFileStorageItems_()
        {
            var di = new DirectoryInfo(CostsPaths.FilesPath);
            if (!di.Exists)
            {
                yield break;
            }

            var files = di.GetFiles();
            // Sidecars are indexed by the name without ".info", which is the hash of their body.
            var infos = files
                .Where(x => x.Extension == InfoFileExtension)
                .ToDictionary(x => Path.GetFileNameWithoutExtension(x.Name));

            foreach (var file in files)
            {
                // не учитываем отдельно существующие файлы .info 
                if (file.Extension == InfoFileExtension)
                    continue;

                // не учитываем неподходящие файлы
                if (!CheckHashString(file.Name))
                    continue;

                yield return new FileStorageItemInfo
                {
                    CreatedAt = file.LastWriteTime,
                    Hash = file.Name,
                    Size = file.Length,
                    ExtraInfo = ReadInfo(file.Name)
                };
            }

            FileStorageItemExtraInfo ReadInfo(string name)
            {
                // Unlike ReadOrDeleteInfo, an unreadable sidecar is left on disk and reported as
                // null.
                if (!infos.TryGetValue(name, out FileInfo fileInfo))
                    return null;

                try
                {
                    return JsonConvert.DeserializeObject<FileStorageItemExtraInfo>(File.ReadAllText(fileInfo.FullName));
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Пытаемся удалить инфо-файлы, которые не относятся к известным нам файлам с основным содержимым.
        /// </summary>
        private void DeleteWildInfos(Dictionary<string, FileStorageItemExtraInfo> used)
        {
            var di = new DirectoryInfo(CostsPaths.FilesPath);
            if (!di.Exists)
            {
                return;
            }

            var files = di.GetFiles();
            // Sidecar names with no extensionless body of the same name remain after ExceptWith.
            // This set is compared case-sensitively, while used ignores case.
            var wildInfos =
                files.Where(x => x.Extension == InfoFileExtension)
                .Select(x => Path.GetFileNameWithoutExtension(x.Name))
                .ToHashSet();
            var wildFiles =
                files.Where(x => string.IsNullOrEmpty(x.Extension))
                .Select(x => Path.GetFileNameWithoutExtension(x.Name))
                .ToHashSet();

            wildInfos.ExceptWith(wildFiles);

            foreach (var fileName in wildInfos)
            {
                // A sidecar that is still in use but has no body is only logged and kept.
                if (used.ContainsKey(fileName))
                {
                    var link = used[fileName].links?.FirstOrDefault();
                    //если файла под info-файлом не обнаружено, а он есть в информации об используемых нами файлах,
                    //то это очень плохо.
                    log.Error("Не найден используемый файл в хранилище {0} {1} \"{2}\"", fileName, link?.kind, link?.fileName);
                }
                else
                {
                    log.Info("Удаление неиспользуемого инфо-файла {0}", fileName);
                    var file = new FileInfo(GetInfoFileNameByHash(fileName));
                    if (file.Exists)
                        file.Delete();
                }
            }
        }

        /// <summary>
        /// Failures are logged and swallowed, so one bad entry does not stop DeleteUnusedFiles.
        /// </summary>
        private void UpdateFileInfo(FileStorageItemExtraInfo file)
        {
            try
            {
                UpdateFileInfo_(file);
            }
            catch (Exception ex)
            {
                log.Error("Не удалось обновить информационный файл {0} в хранилище.\n{1}", file.hash, ex.ToString());
            }
        }

        /// <summary>
        /// This can throw on an invalid hash or an IO error, which the wrapper catches.
        /// </summary>
        private void UpdateFileInfo_(FileStorageItemExtraInfo file)
        {
            var infoFile = new FileInfo(GetInfoFileNameByHash(file.hash));

            var info = ReadOrDeleteInfo(infoFile);
            // The sidecar is written only when it is missing, unreadable or not equal per IsEqual,
            // which avoids needless writes. Enums are stored as their names.
            if (info == null || !info.IsEqual(file))
            {
                var json = JsonConvert.SerializeObject(file, new StringEnumConverter());
                File.WriteAllText(infoFile.FullName, json);
            }
        }

        private FileStorageItemExtraInfo ReadOrDeleteInfo(FileInfo fileInfo)
        {
            if (!fileInfo.Exists)
                return null;
            try
            {
                return JsonConvert.DeserializeObject<FileStorageItemExtraInfo>(File.ReadAllText(fileInfo.FullName));
            }
            catch
            {
                // A sidecar that cannot be parsed is deleted, so the caller writes a fresh one.
                fileInfo.Delete();
                return null;
            }
        }

        private string GetFileNameByHash(string hash)
        {
            // Rejecting any character that is not a letter or digit, such as a slash or a dot,
            // keeps the combined path a single name directly inside the storage folder.
            if (!CheckHashString(hash))
                throw new Exception("Неверная строка хэша");
            return Path.Combine(CostsPaths.FilesPath, hash);
        }

        private string GetInfoFileNameByHash(string hash)
        {
            return GetFileNameByHash(hash) + InfoFileExtension;
        }

        private bool CheckHashString(string hash)
        {
            // True when every character is a letter or digit.
            return !hash.Any(x => !char.IsLetterOrDigit(x));
        }
    }
}
