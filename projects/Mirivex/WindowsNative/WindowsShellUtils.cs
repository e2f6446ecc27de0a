/*
 * Shows a file in Windows Explorer by first asking the shell to open its folder with the file
 * selected. If that throws, it falls back to starting explorer.exe on the file's directory.
 * Failures on both paths are caught and logged rather than passed to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Mirivex.Clr;

namespace Mirivex.WindowsNative
{
    public static class WindowsShellUtils
    {
        public static void OpenContainingDirectory(string filePath, ILog log)
        {
            try
            {
                log.Debug("opening {0}", filePath);
                SelectInFileExplorer(filePath, log);
            }
            catch (Exception x)
            {
                log.Error("SelectInFileExplorer failed: {0}", x);

                // SelectInFileExplorer failed so just open the directory containing the file
                try
                {
                    log.Debug("start explorer at {0}", filePath);
                    // ReSharper disable once AssignNullToNotNullAttribute
                    Process.Start("explorer.exe", Path.GetDirectoryName(filePath));
                }
                catch (Exception x2)
                {
                    log.Error("Failed to start explorer at {0}: {1}", filePath, x2);
                }
            }
        }

        /// <summary>
        /// Converts the path to a shell ID list, asks the shell to open the folder and select the
        /// item, then frees the list in a finally block, whether or not the call succeeded.
        /// </summary>
        static void SelectInFileExplorer(string fullPath, ILog log)
        {
            if (string.IsNullOrEmpty(fullPath))
            {
                // Empty input throws here, which sends the caller to its explorer.exe fallback.
                throw new ArgumentNullException(nameof(fullPath));
            }
            // Relative paths are resolved against the current directory before the shell sees
            // them.
            fullPath = Path.GetFullPath(fullPath);

            log.Debug("WindowsNativeMethods.ILCreateFromPathW", Array.Empty<object>());
            var nativeFolder = WindowsNativeMethods.ILCreateFromPathW(fullPath);
            if (nativeFolder != IntPtr.Zero)
            {
                try
                {
                    var hr = WindowsNativeMethods.SHOpenFolderAndSelectItems(nativeFolder, 0, IntPtr.Zero, 0);
                    if (0 == hr)
                    {
                        log.Debug("SHOpenFolderAndSelectItems success", Array.Empty<object>());
                    }
                    else
                    {
                        log.Debug("SHOpenFolderAndSelectItems returned: {0}", hr);
                        // A failing HRESULT becomes an exception, so OpenContainingDirectory runs
                        // its fallback.
                        Marshal.ThrowExceptionForHR(hr);
                    }
                }
                finally
                {
                    log.Debug("ILFree", Array.Empty<object>());
                    WindowsNativeMethods.ILFree(nativeFolder);
                }
            }
            else
            {
                // A zero ID list is only logged and does not throw, so the explorer.exe fallback
                // does not run in this case.
                log.Error("WindowsNativeMethods.ILCreateFromPathW returned null", Array.Empty<object>());
            }
        }
    }
}
