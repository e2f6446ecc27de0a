/*
 * Builds a fake user profile in a temp folder holding one fresh client log and one two-month-old
 * client log. It runs CreateClientLogsArchiveScript into a zip and checks that only the fresh log
 * has an entry in it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Costs.EedUtil.Scripts;
using Xunit;

namespace Costs.Tests.Tools
{
    public class KitTests
    {
        [Fact]
        public void ClientLogsArchiveHoldsRecentClientLogsOnly()
        {
            var home = Path.Combine(Path.GetTempPath(), "kit-" + Guid.NewGuid().ToString("N"));
            // The kit finds the client's roaming folder through %userprofile%.
            Environment.SetEnvironmentVariable("userprofile", home);
            var logs = Path.Combine(home, "AppData", "Roaming", "Solteno", "Эконом Эксперт. Договоры", "logs");
            Directory.CreateDirectory(logs);
            File.WriteAllText(Path.Combine(logs, "2026-12-01.log"), "recent");
            var old = Path.Combine(logs, "2025-01-01.log");
            File.WriteAllText(old, "old");
            // Setting the last-write time two months back makes this log old for the script, while
            // the file written just before stays recent.
            File.SetLastWriteTimeUtc(old, DateTime.UtcNow.AddMonths(-2));
            var zip = Path.Combine(home, "eedClientLogs.zip");
            try
            {
                new CreateClientLogsArchiveScript().Run(zip);

                using (var archive = ZipFile.OpenRead(zip))
                {
                    var names = archive.Entries.Select(e => e.FullName).ToList();
                    // Entry names carry a Client folder prefix with a backslash separator and are
                    // matched exactly.
                    Assert.Contains("Client\\2026-12-01.log", names);
                    Assert.DoesNotContain("Client\\2025-01-01.log", names);
                }
            }
            finally
            {
                // Deleting home removes both the logs and the zip; the userprofile variable stays
                // set for the rest of the process.
                Directory.Delete(home, true);
            }
        }
    }
}
