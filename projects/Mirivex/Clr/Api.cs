/*
 * Answers two registry questions: whether a named value exists under a key, and which executable
 * is the system default browser. Above Vista, the browser lookup reads the user's chosen http
 * ProgId and then that ProgId's open command under the local machine's Software\Classes. Otherwise
 * it reads the HTTP open command in the classes root. Any failure gives an empty string.
 */
using Costs.Настройки;
using JetBrains.Annotations;
using Microsoft.Win32;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Clr
{
    public enum RegistryPath
    {
        OldRegistryBrowserPath = 1,     
        NewRegistryBrowserPath = 2,
        ProgIdRegistryPath = 3
    }

    public static class RegistryHelper
    {
        /// <summary>
        /// The ProgId entry is a format string whose {0} receives the ProgId.
        /// </summary>
        private static Dictionary<RegistryPath, string> registryPaths = new Dictionary<RegistryPath, string>
        {
            { RegistryPath.OldRegistryBrowserPath , @"HTTP\shell\open\command"},
            { RegistryPath.NewRegistryBrowserPath , @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"},
            { RegistryPath.ProgIdRegistryPath , @"Software\Classes\{0}\Shell\Open\Command"}
        };        

        public static bool ValueExists([NotNull]RegistryKey root, [NotNull]string path, [NotNull]string value)
        {
            root.CheckNotNull("root != null");
            root.CheckNotNull("path != null");
            root.CheckNotNull("value != null");
            // A missing subkey gives null and so false, and only a key that was opened is
            // disposed.
            var key = root.OpenSubKey(path);
            if (key == null)
            {
                return false;
            }
            using (key)
            {
                return key.GetValueNames().WithEnumerable().Contains(value);
            }
        }

        public static string GetSystemDefaultBrowser()
        {
            string systemDefaultBrowserPath;
            
            try
            {
                RegistryKey registryShell = OSVersionHelper.IsHigherThan(OSVersionHelper.GetOsVersion(), OSVersion.WinVista) ?
                                            Registry.LocalMachine.OpenSubKey(string.Format(registryPaths[RegistryPath.ProgIdRegistryPath], GetProgId(registryPaths[RegistryPath.NewRegistryBrowserPath]))) :
                                            Registry.ClassesRoot.OpenSubKey(registryPaths[RegistryPath.OldRegistryBrowserPath]);
                // using accepts a null key, so the null check inside still runs without a dispose
                // error.
                using (registryShell)
                {
                    if (registryShell == null)
                    {
                        return string.Empty;
                    }
                    try
                    {
                        // Reads the key's default value, lowercases it and strips the quotes. A
                        // missing default value throws here, and the catch turns that into an
                        // empty string.
                        systemDefaultBrowserPath = registryShell.GetValue(null).ToString().ToLower().Replace("\"", "");
                        if (!systemDefaultBrowserPath.EndsWith("exe"))
                        {
                            // Cuts after the last .exe to drop the arguments: "C:\Apps\Web.exe" --
                            // "%1" becomes c:\apps\web.exe -- %1 and then c:\apps\web.exe.
                            systemDefaultBrowserPath = systemDefaultBrowserPath.Substring(0, systemDefaultBrowserPath.LastIndexOf(".exe") + 4);
                        }
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }
            catch (Exception)
            {
                systemDefaultBrowserPath = string.Empty;
            }
            return systemDefaultBrowserPath;
        }

        private static string GetProgId(string path)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                if (key == null)
                {
                    return string.Empty;
                }
                // A missing Progid value makes ToString throw, and the caller's outer catch turns
                // that into an empty result.
                return key.GetValue("Progid").ToString();
            }
        }
    }
}
