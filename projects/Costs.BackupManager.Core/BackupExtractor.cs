/*
 * Extracts the document files stored under the "files" folder of a backup archive into a target
 * directory and reports progress after each entry. The archive is opened through SharpCompress,
 * and entries outside "files" are skipped. Each remaining entry's resolved path is checked by
 * IsInsideDirectory before writing. Failures are counted and logged per entry instead of stopping
 * the loop, and the result tells whether any file was written and how many failed.
 */
using System;
using System.IO;
using System.Linq;
using Costs.Infrastructure;
using SharpCompress.Archives;
using SharpCompress.Common;
using Mirivex.Clr;

namespace Costs.BackupManager.Core
{
    public class BackupExtractor
    {
        private readonly ILog logger;
        
        public BackupExtractor(ILog logger)
        {
            this.logger = logger;
        }

        //Распаковывает файлы из поддиректории `files` внутри `.eebackup` файла
        public (bool HasExtneded, long ErrorsCount) ExtractEeDocuments(string backupFilePath, string filesParentDir, Action<(int filesCount, int processedFiles)> progress)
        {
            var hasExtneded = false;
            long errorsCount = 0;
            int processedFiles = 0;
            //File format: ZIP
            using (IArchive input = ArchiveFactory.Open(backupFilePath))
            {
                // The total counts directory entries too, while processedFiles only advances for
                // non-directory entries, so the final progress can stay below the total.
                var filesCount = input.Entries.Count();
                
                foreach (var entry in input.Entries.Where(x => !x.IsDirectory))
                {
                    var path = Path.GetDirectoryName(entry.Key);
                    // Root-level entries such as the dump and the metadata have an empty directory
                    // part, so they are counted for progress but not extracted.
                    if (!string.IsNullOrWhiteSpace(path) && path.StartsWith("files"))
                    {
                        try
                        {
                            // The check throws inside the try, so an escaping path is counted and
                            // logged like any other extraction error.
                            if (!IsInsideDirectory(filesParentDir, entry.Key))
                            {
                                throw new InvalidOperationException("Путь файла выходит за пределы директории извлечения");
                            }

                            entry.WriteToDirectory(filesParentDir, new ExtractionOptions
                            {
                                ExtractFullPath = true,
                                Overwrite = true
                            });

                            // Set once any entry is written; later failures do not reset it.
                            hasExtneded = true;
                        }
                        catch (Exception ex)
                        {
                            errorsCount++;
                            logger.Error("Ошибка извлечения файла '{0}' в директорию '{1}'.\n{2}", entry.Key, filesParentDir, ex);
                        }
                    }

                    processedFiles++;
                    progress((filesCount, processedFiles));
                }
            }
            return (hasExtneded, errorsCount);
        }

        /// <summary>
        /// Resolves the entry against the base directory and checks that the result still starts
        /// with the base path, compared without regard to case.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string entryKey)
        {
            var basePath = Path.GetFullPath(baseDir);
            // The trailing separator stops a sibling such as "C:\data2\a" from matching the base
            // "C:\data".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses ".." segments; with base "C:\data\" and key "files\..\..\x"
            // the target resolves to "C:\x", which fails the check.
            var targetPath = Path.GetFullPath(Path.Combine(basePath, entryKey));
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
