/*
 * Returns the metadata of a backup file. Files without the .eebackup extension are treated as
 * plain SQL and get a BackupInfo with only plainSql set. For packages, the archive is read
 * forward, and the first entry whose name ends in ".info" is deserialized from JSON; null comes
 * back when no such entry exists.
 */
using System;
using System.IO;
using Costs.Infrastructure;
using Newtonsoft.Json;
using SharpCompress.Readers;

namespace Costs.BackupManager.Core
{
    public static class BackupReader
    {
        public static BackupInfo GetInfo(string file)
        {
            var extension = Path.GetExtension(file).ToLowerInvariant();
            if (extension != ".eebackup")
            {
                return new BackupInfo
                {
                    plainSql = true
                };
            }

            using (var input = File.OpenRead(file))
            using (var reader = ReaderFactory.Open(input))
            {
                // The reader is forward-only, so entries are visited in their stored order and the
                // search stops at the first match.
                while (reader.MoveToNextEntry())
                {
                    var key = reader.Entry.Key;
                    if (key != null && key.EndsWith(".info"))
                    {
                        using (var entryStream = reader.OpenEntryStream())
                        using (var streamReader = new StreamReader(entryStream))
                        {
                            var backupInfo = JsonConvert.DeserializeObject<BackupInfo>(streamReader.ReadToEnd());
                            return backupInfo;
                        }
                    }
                }
            }

            // Callers such as BackupFileManager must cope with this null result.
            return null;
        }
    }
}
