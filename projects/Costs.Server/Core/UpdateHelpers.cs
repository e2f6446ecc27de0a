/*
 * Opens the installer a client update should download. It first looks in
 * CostsPaths.UpdateInstallersDir for clientupdate-[linux-]{version}-{VersionInfo.CommitHash,
 * lowercased}.exe, e.g. version 1.2.3 with hash AB12 on Windows gives clientupdate-1.2.3-ab12.exe.
 * If that file is missing, a Linux request logs and throws, while other requests fall back to
 * clientsetup-{version}.exe under the application base directory, logging and throwing if that is
 * also missing. The returned stream is opened read-only with FileShare.Read and belongs to the
 * caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using ApplicationsConstants;
using Mirivex.Clr;

namespace Costs.Server.Core
{
    public static class UpdateHelpers
    {
        public static FileStream GetUpdateFileStream(bool linux, string version, ILog log)
        {
            var updateInstallerFileName = "clientupdate-" + (linux ? "linux-" : "") + version + "-" + VersionInfo.VersionInfo.CommitHash.ToLowerInvariant() + ".exe";

            var updateInstallerPath = Path.Combine(CostsPaths.UpdateInstallersDir, updateInstallerFileName);

            bool fileExists = File.Exists(updateInstallerPath);

            FileStream installerStream;

            if (fileExists)
            {
                installerStream = new FileStream(updateInstallerPath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            else
            {
                if (linux)
                {
                    log.Error("Не найден файл {0}", updateInstallerPath);
                    throw new Exception($"Не найден файл {updateInstallerPath}");
                }

                log.Debug("Не найден файл {0}. Ищем полный clientsetup", updateInstallerPath);

                var clientSetupFileName = "clientsetup-" + version + ".exe";

                var clientSetupPath = Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory,
                    CostsPaths.ClientSetupDirName,
                    clientSetupFileName);

                if (!File.Exists(clientSetupPath))
                {
                    log.Error("Не найден файл {0}", clientSetupPath);
                    throw new Exception($"Не найден файл {clientSetupPath}");
                }

                installerStream = new FileStream(clientSetupPath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }

            return installerStream;
        }
    }
}
