/*
 * Empties a directory by deleting each file and each subdirectory with its contents, but keeps the
 * directory itself.
 */
using System.IO;

namespace Mirivex.Helpers
{
    public static class FileSystemUtils
    {
        public static void ClearDirectory(DirectoryInfo directory)
        {
            foreach (var dirInfo in directory.EnumerateFileSystemInfos())
            {
                // A failed delete is swallowed so the remaining entries are still tried, which can
                // leave the directory partly cleared.
                try
                {
                    (dirInfo as DirectoryInfo)?.Delete(true);
                    (dirInfo as FileInfo)?.Delete();
                }
                catch
                {
                    // iterate 
                }
            }
        }
    }
}
