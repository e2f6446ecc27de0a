/*
 * Writes a zip from LogInfo locations in two passes. First Run lists the matching files per
 * location. AddFile applies the age filter and collects them into one list. Then
 * WriteDownToArchive copies each listed file into an entry named "OutputDirName\fileName".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Costs.EedUtil.Scripts;

namespace Costs.Kit.Scripts
{
    class Archiver
    {
        public void Run(string outputFile, IEnumerable<LogInfo> locations)
        {
            var filesList = new List<FileForWritingToArchive>();
            foreach (var locatiion in locations)
            {
                IEnumerable<string> files = null;
                IEnumerable<string> excludeFiles = null;
                try
                {
                    // Searches all subfolders; a missing or inaccessible folder throws here and
                    // the catch leaves both variables null.
                    files = Directory.EnumerateFiles(locatiion.SearchPath, locatiion.SearchPattern, SearchOption.AllDirectories);
                    // This is lazy: the exclusion search runs again for every candidate file when
                    // Contains is called below.
                    excludeFiles = locatiion.ExcludeSearchPatterns
                        .SelectMany(p => Directory.EnumerateFiles(locatiion.SearchPath, p, SearchOption.AllDirectories));
                }
                catch
                {
                    // ignore
                }

                // If either lookup failed, the whole location is skipped with no message.
                if (files != null && excludeFiles != null)
                {
                    foreach (var file in files.Where(f => !excludeFiles.Contains(f)))
                    {
                        AddFile(filesList, locatiion.OutputDirName, file, locatiion.FilterByDate);
                    }
                }
            }
            WriteDownToArchive(outputFile, filesList);
        }

        private void AddFile(List<FileForWritingToArchive> files, string dirName, string file, bool filterByDate)
        {
            var fileInfo = new FileInfo(file);
            // Keeps only files written after the moment one month ago. A file written 40 days ago
            // is dropped, while one written 10 days ago is kept. AddMonths clamps the day, so the
            // window is 28 to 31 days.
            if (filterByDate && fileInfo.LastWriteTimeUtc <= DateTime.UtcNow.AddMonths(-1))
            {
                return;
            }

            files.Add(new FileForWritingToArchive() {DirectoryName = dirName, FileName = fileInfo});
        }

        private void WriteDownToArchive(string outputFile, List<FileForWritingToArchive> files)
        {
            // FileMode.Create replaces any existing archive at outputFile.
            using (var fs = new FileStream(outputFile, FileMode.Create))
            {
                using (var archive = new ZipArchive(fs, ZipArchiveMode.Create))
                {
                    foreach (var file in files)
                    {
                        // Each file is read fully into memory at this point, after the listing
                        // step, so its content is what is on disk at write time.
                        var bytes = File.ReadAllBytes(file.FileName.FullName);
                        // Two files with the same name sent to the same folder, as with the two
                        // ClientLocal sources, become two entries with an identical path.
                        var fileInArchive = archive.CreateEntry(file.DirectoryName + "\\" + file.FileName.Name);
                        using (var entryStream = new MemoryStream(bytes))
                        using (var fileToCompressStream = fileInArchive.Open())
                        {
                            entryStream.CopyTo(fileToCompressStream);
                        }
                    }
                }
            }
        }
    }
}
