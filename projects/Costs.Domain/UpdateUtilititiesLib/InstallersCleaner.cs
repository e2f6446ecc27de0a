/*
 * Deletes client and server update installers in one directory when the version parsed from the
 * file name is lower than a given version. Files are listed by glob, each name is mapped to an
 * InstallerInfo through a regex chosen for its type, and the old ones are removed one by one.
 * Files whose name yields no version are kept. Client setup installers are also kept, because
 * neither glob matches them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mirivex.Clr;

namespace Costs.UpdateUtilititiesLib
{
    public class InstallersCleaner
    {
        public InstallersCleaner(ILog log, string updateInstallersDir)
        {
            _log = log;
            _updateInstallersDir = updateInstallersDir;
        }

        public void ClearOlderThen(Version version)
        {
            if (version == null)
                throw new ArgumentNullException(nameof(version));

            // Directory.GetFiles throws if the directory is missing, and it lists only top-level
            // files.
            var allClientFiles = Directory.GetFiles(_updateInstallersDir, "clientupdate-*.exe");
            var allServerFiles = Directory.GetFiles(_updateInstallersDir, "EconomExpertUpdate-*.exe");

            var clientFilesNames = allClientFiles.Select(x => ParseClient(x)).ToArray();
            var serverFilesNames = allServerFiles.Select(x => ParseServer(x)).ToArray();

            foreach (var fileInfo in clientFilesNames.Concat(serverFilesNames))
            {
                // Example: with version 2.0.0, clientupdate-linux-1.9.5-abc.exe parses to 1.9.5
                // and is deleted, while a 2.0.0 file stays.
                if (fileInfo.Version != null && fileInfo.Version < version)
                    DeleteFile(Path.Combine(fileInfo.DirPath, fileInfo.FileName));
            }
        }

        private void DeleteFile(string fn)
        {
            _log.Info("deleting {0}", fn);
            // A failed delete is logged and the loop moves on to the next file.
            try
            {
                File.Delete(fn);
            }
            catch
            {
                _log.Error("failed to delete file {0}", fn);
            }
        }

        private InstallerInfo ParseServer(string fullFileName)
        {
            return ParseFile(fullFileName, ParseServerVersion);
        }

        private InstallerInfo ParseClient(string fullFileName)
        {
            return ParseFile(fullFileName, ParseClientVersion);
        }

        private InstallerInfo ParseFile(string fullFileName, Func<string, Version> versionParser)
        {
            var fileName = Path.GetFileName(fullFileName);
            return new InstallerInfo
                   {
                       FileName = fileName,
                       DirPath = Path.GetDirectoryName(fullFileName),
                       Version = versionParser(fileName),
                   };
        }

        private Version ParseClientVersion(string fn)
        {
            // Group 2 captures three dot-joined numbers that must be followed by '-' or '.', after
            // an optional linux- prefix. A name that does not match gives null, and the file is
            // kept.
            var match = Regex.Match(fn, @"clientupdate-(linux-)?(\d+\.\d+.\d+)[\-.]");
            if (!match.Success)
                return null;

            if (Version.TryParse(match.Groups[2].Value, out var res))
                return res;
            return null;
        }

        private Version ParseServerVersion(string fn)
        {
            var ver = Regex.Match(fn, @"EconomExpertUpdate-(\d+\.\d+.\d+)[\-.]");
            if (!ver.Success)
                return null;

            if (Version.TryParse(ver.Groups[1].Value, out var res))
                return res;
            return null;
        }

        private readonly ILog _log;
        private readonly string _updateInstallersDir;

        private class InstallerInfo
        {
            public string FileName { get; set; }
            public string DirPath { get; set; }
            public Version Version { get; set; }

            public override string ToString()
            {
                return $"{FileName} {Version} {DirPath}";
            }
        }
    }
}
