/*
 * Stores downloaded update installers in the update temp folder, one file per version and optional
 * date, with every path taken from CostsPaths so Move and Exists agree. The constructor creates
 * the folder, Move places a finished download, Exists checks it, and Clear empties the folder.
 */
using ApplicationsConstants;
using System;
using System.IO;

namespace Costs.UpdateUtilititiesLib
{
    public class DownloadedUpdatesStorage
    {
        public DownloadedUpdatesStorage()
        {
            if (!Directory.Exists(CostsPaths.UpdateTempPath))
            {
                Directory.CreateDirectory(CostsPaths.UpdateTempPath);
            }
        }

        public bool Exists(Version version, DateTime? date, string hash)
        {
            var installerPath = GetUpdateInstallerPath(version, date);
            if (!File.Exists(installerPath))
            {
                return false;
            }

            // A blank hash skips verification, so any file at the path counts as present.
            if (string.IsNullOrWhiteSpace(hash))
            {
                return true;
            }

            var installerHash = UpdateHashUtil.ComputeHashString(installerPath);
            // Plain case-sensitive string comparison, so the expected hash must match
            // ComputeHashString's format exactly.
            return installerHash == hash;
        }

        public string GetUpdateInstallerPath(Version version, DateTime? date)
        {
            return CostsPaths.GetUpdateInstallerPath(version, date);
        }

        public void Move(string tmpFilePath, Version version, DateTime? date)
        {
            var dstFilePath = CostsPaths.GetUpdateInstallerPath(version, date);
            // The two-argument File.Move throws if the destination file already exists.
            File.Move(tmpFilePath, dstFilePath);
        }

        public void Clear()
        {
            if (Directory.Exists(CostsPaths.UpdateTempPath))
            {
                // Only top-level files are deleted; subfolders are left alone.
                foreach (var file in Directory.GetFiles(CostsPaths.UpdateTempPath))
                {
                    File.Delete(file);
                }
            }
        }
    }
}
