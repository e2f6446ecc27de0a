/*
 * Loads import logs when constructed and lets callers pull lines, GUIDs and JSON objects tied to
 * one tagged transaction. The constructor reads every .log file from a folder under the
 * application base directory into memory, collects the distinct tag tokens, and lists the
 * subfolders whose names end in "-objects". InitWith then narrows the lines to one id, and the
 * line queries read only that narrowed set. GUIDs are matched against file paths in the object
 * folders to load file contents.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Mirivex.Helpers
{
    public class DataFromLogsExtractor : IDataFromLogsExtractor
    {
        private readonly string _importName = "client-223-import";
        private string[] _objectsSubDirs = new string[0];
        private List<string> _allLogLinesList = new List<string>();
        /// <summary>
        /// Stays empty until InitWith is called, so GetGuids and GetLogLines return empty arrays
        /// before then.
        /// </summary>
        private List<string> _neededLogLinesList = new List<string>();

        public IReadOnlyList<string> UniqueTaggedIds { get; } = new List<string>();

        public DataFromLogsExtractor(string tag)
        {
            var importDirPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _importName);
            // If the folder is missing, nothing is loaded: UniqueTaggedIds stays empty and file
            // lookups return null or nothing.
            if (Directory.Exists(importDirPath))
            {
                var allLogsForParse = Directory.GetFiles(importDirPath)
                    .Where(x => x.EndsWith(".log"));

                _allLogLinesList = allLogsForParse.SelectMany(c => File.ReadAllLines(c)).ToList();

                UniqueTaggedIds = _allLogLinesList.Where(c => c.Contains(tag))
                .Select(c =>
                {
                    // An id runs from the first occurrence of the tag up to, but not including,
                    // the next ']'. For example, tag "tx-" in "[tx-42] ok" gives "tx-42". Every
                    // line containing the tag must have a ']' after it; otherwise endIndex is -1
                    // and Substring throws.
                    int startIndex = c.IndexOf(tag);
                    int endIndex = c.IndexOf("]", startIndex);
                    string len = c.Substring(startIndex, endIndex - startIndex);

                    return len;
                })
                .GroupBy(c => c, c => c)
                .Select(g => g.Key)
                .ToList();

                _objectsSubDirs = Directory.GetDirectories(importDirPath)
                    .Where(c => c.EndsWith("-objects"))
                    .ToArray();
            }
        }

        public void InitWith(string uniqueTaggedId)
        {
            // Matching uses Contains, so an id that is a prefix of another, such as "tx-4" against
            // "tx-42", also selects the longer id's lines.
            _neededLogLinesList = _allLogLinesList.Where(c => c.Contains(uniqueTaggedId)).ToList();
        }

        public string[] GetGuids(string linePart)
            => _neededLogLinesList
            .Where(c => c.Contains(linePart))
            .Select(c => ExtractGuidFromLogLine(c)).ToArray();

        public string[] GetLogLines(string linePart)
            => _neededLogLinesList
            .Where(c => c.Contains(linePart))
            .ToArray();

        public string ExtractGuidFromLogLine(string logLine)
        {
            string guidPart = @"-guid: ";

            // The result is everything after the first "-guid: " to the end of the line, including
            // any trailing text. If the marker is missing, IndexOf gives -1, the start becomes -1
            // + 7 = 6, and the line minus its first six characters is returned.
            var startPosition = logLine.IndexOf(guidPart) + guidPart.Length;

            return logLine.Substring(startPosition);
        }

        public string ReadFromFile(string guid)
        {
            var fileWithGuid = GetFile(guid);

            if (fileWithGuid == null)
                return null;
            return File.ReadAllText(fileWithGuid);
        }

        public T ReadFromFile<T>(string guid)
        {
            var fileWithGuid = GetFile(guid);

            if (fileWithGuid == null)
                return default;
            var jsonStr = File.ReadAllText(fileWithGuid);
            // Deserialization uses Json.NET's default settings.
            return JsonConvert.DeserializeObject<T>(jsonStr);
        }

        public T[] ReadFromFiles<T>(string[] guids)
            => GetFiles(guids)
            .Select(c => File.ReadAllText(c))
            .Select(c => JsonConvert.DeserializeObject<T>(c))
            .ToArray();

        /// <summary>
        /// Returns the first file, in the first object folder, whose full path contains the guid;
        /// folders are searched in the order Directory.GetDirectories returns them.
        /// </summary>
        private string GetFile(string guid)
        {
            foreach (var subDir in _objectsSubDirs)
            {
                var fileWithGuid = Directory.GetFiles(subDir).FirstOrDefault(f => f.Contains(guid));
                if (fileWithGuid != null)
                {
                    return fileWithGuid;
                }
            }

            return null;
        }

        private IEnumerable<string> GetFiles(string[] guids)
        {
            foreach (var subDir in _objectsSubDirs)
            {
                // Files come out folder by folder, not in the order of guids. A guid with no file
                // adds nothing, so the result can be shorter than guids, and a file whose path
                // contains several guids appears once.
                var fileWithGuid = Directory.GetFiles(subDir).Where(f => guids.Any(c => f.Contains(c)));
                foreach (var f in fileWithGuid)
                    yield return f;
            }
        }
    }
}
