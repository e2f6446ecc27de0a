using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// Paths for generated reports and opening them for the user.
    /// </summary>
    public static class DirectoryAndFileUtilities
    {
        /// <summary>
        /// Folder where generated reports are written (under the user's temporary folder).
        /// </summary>
        public static string ReportsPath => Path.Combine(Path.GetTempPath(), "Отчеты");

        /// <summary>
        /// A path in the directory (created when missing) for a new file named fileName, with the
        /// extension added when given. When such a file exists already, " (1)", " (2)", ... is
        /// added to the name, so an earlier report is never overwritten.
        /// </summary>
        public static string GetTemporaryFile(string fileName, string extension = null, string directory = null)
        {
            directory = string.IsNullOrEmpty(directory) ? ReportsPath : directory;
            Directory.CreateDirectory(directory);

            var name = string.IsNullOrEmpty(extension) ? Path.GetFileNameWithoutExtension(fileName) : fileName;
            var ext = string.IsNullOrEmpty(extension) ? Path.GetExtension(fileName) : "." + extension.TrimStart('.');
            name = ReplaceInvalidFileNameSymbols(name);

            var path = Path.Combine(directory, name + ext);
            for (var i = 1; File.Exists(path); i++)
                path = Path.Combine(directory, name + " (" + i + ")" + ext);
            return path;
        }

        /// <summary>
        /// Each character that a file name may not hold becomes '_'.
        /// </summary>
        public static string ReplaceInvalidFileNameSymbols(string fileName)
        {
            if (fileName == null)
                return null;
            var invalid = Path.GetInvalidFileNameChars();
            return new string(fileName.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Opens the file with the application the system associates with it; false when that
        /// fails.
        /// </summary>
        public static bool OpenFileViaAssociatedApp(string filePath, ILog log = null)
        {
            try
            {
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
                return true;
            }
            catch (Exception e)
            {
                log?.Error("Failed to open {0}: {1}", filePath, e);
                return false;
            }
        }

        /// <summary>
        /// Opens the folder that holds the file, with the file selected where the shell allows it.
        /// </summary>
        public static void OpenContainingDirectory(string filePath)
        {
            WindowsNative.WindowsShellUtils.OpenContainingDirectory(filePath, new DummyLogger());
        }
    }
}
