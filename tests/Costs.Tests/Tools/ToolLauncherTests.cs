using System;
using System.IO;
using Microsoft.Win32;
using ToolLauncher;
using Xunit;

namespace Costs.Tests.Tools
{
    public class ToolLauncherTests
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        [Fact]
        public void FindsToolInstalledUnderCurrentUserUninstallKey()
        {
            var dir = Path.Combine(Path.GetTempPath(), "tl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var exe = Path.Combine(dir, "AeroAdmin.exe");
            File.WriteAllText(exe, "x");
            var entryName = "AeroAdmin_CostsTests";
            var programInfo = new ProgramInfo { ProgramName = "aeroadmin", ExeName = "aeroadmin" };
            try
            {
                using (var uninstall = Registry.CurrentUser.CreateSubKey(UninstallKey))
                using (var entry = uninstall.CreateSubKey(entryName))
                {
                    entry.SetValue("InstallLocation", "\"" + dir + "\"");
                }

                string path;
                Assert.True(RegistryHelper.IsInstalled(programInfo, out path));
                Assert.Equal(exe, path);

                File.Delete(exe);
                Assert.False(RegistryHelper.IsInstalled(programInfo, out path));
            }
            finally
            {
                using (var uninstall = Registry.CurrentUser.OpenSubKey(UninstallKey, true))
                {
                    uninstall?.DeleteSubKeyTree(entryName, false);
                }
                Directory.Delete(dir, true);
            }
        }
    }
}
