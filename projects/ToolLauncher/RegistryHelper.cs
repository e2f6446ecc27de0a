/*
 * Looks for an installed program in the Windows uninstall registry entries and returns its
 * executable path. The public IsInstalled opens four uninstall keys, machine-wide and per-user,
 * each in the normal and the Wow6432Node location. It asks FindProgram about each key until one
 * succeeds, and disposes every key it opened. FindProgram picks a strategy by
 * FindExeInAnyUninstallEntry: match a subkey name against ProgramName and scan that entry's
 * InstallLocation folder, or walk every entry's install or icon folder recursively for an exact
 * executable name.
 */
using System;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ToolLauncher
{
    internal static class RegistryHelper
    {
        private static readonly string _uninstallRegistryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        private static readonly string _uninstall32RegistryKey =
            @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";

        /// <summary>
        /// Keys are tried in list order, so the first machine-wide path wins. The loop still runs
        /// to the end so each remaining key is disposed. On a false result absolutePath is null.
        /// </summary>
        public static bool IsInstalled(ProgramInfo programInfo, out string absolutePath)
        {
            var uninstallRegistryKeys = GetUninstallRegistryKeyList();

            var isInstalled = false;
            absolutePath = null;
            foreach (var uninstallRegistryKey in uninstallRegistryKeys)
            {
                if (uninstallRegistryKey != null)
                {
                    if (!isInstalled)
                    {
                        isInstalled = FindProgram(programInfo, uninstallRegistryKey, ref absolutePath);
                    }
                    uninstallRegistryKey.Dispose();
                }
            }

            return isInstalled;
        }

        /// <summary>
        /// OpenSubKey returns null for a missing key, so the list can hold nulls, which IsInstalled
        /// skips. If opening throws, the keys opened so far are returned and later ones are not
        /// tried.
        /// </summary>
        private static IReadOnlyList<RegistryKey> GetUninstallRegistryKeyList()
        {
            var uninstallRegistryKeys = new List<RegistryKey>();
            try
            {
                uninstallRegistryKeys.Add(Registry.LocalMachine.OpenSubKey(_uninstallRegistryKey));
                uninstallRegistryKeys.Add(Registry.LocalMachine.OpenSubKey(_uninstall32RegistryKey));
                uninstallRegistryKeys.Add(Registry.CurrentUser.OpenSubKey(_uninstallRegistryKey));
                uninstallRegistryKeys.Add(Registry.CurrentUser.OpenSubKey(_uninstall32RegistryKey));
            }
            catch
            {
            }

            return uninstallRegistryKeys;
        }

        private static bool FindProgram(ProgramInfo programInfo, RegistryKey uninstallRegistryKey, ref string absolutePath)
        {
            if (programInfo.FindExeInAnyUninstallEntry)
            {
                return IsExeFoundInAnyUninstallEntry(programInfo, uninstallRegistryKey, ref absolutePath);
            }

            return IsInstalled(programInfo, uninstallRegistryKey, ref absolutePath);
        }

        private static bool IsInstalled(ProgramInfo programInfo, RegistryKey uninstallRegistryKey, ref string absolutePath)
        {
            // Takes the first subkey whose name contains ProgramName ignoring case, so ProgramName
            // tool also matches an entry named ToolBox_is1; later matching entries are never
            // examined.
            var helpToolKeyName = uninstallRegistryKey.GetSubKeyNames().FirstOrDefault(
                pk => pk.IndexOf(programInfo.ProgramName, StringComparison.InvariantCultureIgnoreCase) != -1);
            if (helpToolKeyName == null)
            {
                return false;
            }
            using (var programRegistryKey = uninstallRegistryKey.OpenSubKey(helpToolKeyName))
            {
                var fileDirectory = programRegistryKey.GetValue("InstallLocation") as string;
                if (string.IsNullOrWhiteSpace(fileDirectory))
                {
                    return false;
                }

                //по непонятным причинам кавычки присутствуют, убираем их
                fileDirectory = fileDirectory.Replace("\"", string.Empty);
                if (!Directory.Exists(fileDirectory))
                {
                    return false;
                }
                // Only the top level of the folder is listed; the first file whose full path
                // contains ExeName and ends in exe is taken.
                var programFileNames = Directory.GetFiles(fileDirectory);
                absolutePath = programFileNames.FirstOrDefault(
                    file => file.IndexOf(programInfo.ExeName, StringComparison.InvariantCultureIgnoreCase) != -1 &&
                            file.EndsWith("exe"));

                if (absolutePath == null)
                {
                    return false;
                }
            }

            return true;
        }

        private static bool IsExeFoundInAnyUninstallEntry(ProgramInfo programInfo, RegistryKey uninstallRegistryKey, ref string absolutePath)
        {
            foreach (var helpToolKeyName in uninstallRegistryKey.GetSubKeyNames())
            {
                using (var programRegistryKey = uninstallRegistryKey.OpenSubKey(helpToolKeyName))
                {
                    // OpenSubKey returns null when the entry is gone, for example removed after
                    // the names were listed, and such an entry is skipped.
                    if (programRegistryKey == null)
                    {
                        continue;
                    }

                    var fileDirectory = programRegistryKey.GetValue("InstallLocation") as string;
                    // InstallLocation is preferred; entries without it fall back to the folder of
                    // their DisplayIcon. absolutePath is overwritten on every entry, so it ends
                    // null when no entry yields the executable.
                    absolutePath = !string.IsNullOrWhiteSpace(fileDirectory)
                                       ? FindExactExePath(fileDirectory, programInfo.ExeName)
                                       : FindExactExePath(GetDisplayIconDirectory(programRegistryKey), programInfo.ExeName);

                    if (absolutePath != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Searches the folder and all its subfolders with exeName as the search pattern, then
        /// keeps only a file whose name equals exeName ignoring case. The try also covers errors
        /// raised while enumerating, so an unreadable or missing folder yields null instead of
        /// ending the search over other entries.
        /// </summary>
        private static string FindExactExePath(string installDir, string exeName)
        {
            if (string.IsNullOrWhiteSpace(installDir))
            {
                return null;
            }

            try
            {
                return Directory.EnumerateFiles(installDir.Replace("\"", string.Empty), exeName, SearchOption.AllDirectories)
                                .FirstOrDefault(file => string.Equals(Path.GetFileName(file), exeName, StringComparison.InvariantCultureIgnoreCase));
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
            catch (System.Security.SecurityException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        /// <summary>
        /// Turns a DisplayIcon value of the form path,index into a folder: C:\App\app.exe,0 is cut
        /// at the last comma to C:\App\app.exe, and Path.GetDirectoryName gives C:\App. A quote
        /// left before the comma stays in the file name part and is dropped with it.
        /// </summary>
        private static string GetDisplayIconDirectory(RegistryKey programRegistryKey)
        {
            var displayIcon = programRegistryKey.GetValue("DisplayIcon") as string;
            if (string.IsNullOrWhiteSpace(displayIcon))
            {
                return null;
            }

            try
            {
                var iconPath = displayIcon.Trim().Trim('"');
                var commaIndex = iconPath.LastIndexOf(',');
                if (commaIndex >= 0)
                {
                    iconPath = iconPath.Substring(0, commaIndex);
                }

                return Path.GetDirectoryName(iconPath);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (NotSupportedException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
