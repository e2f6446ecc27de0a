using System;
using System.IO;
using Costs.Server.BackendServices;
using Costs.Server.Core.BackendServices;
using Mirivex.Clr;
using Xunit;

namespace Costs.Tests.Server
{
    /// <summary>
    /// S04: the downloaded server update the update tasks record (UpdateInfoService over the server
    /// vars file) is what a new service instance, as after a restart, reads back; clearing it leaves
    /// no version.
    /// </summary>
    public class ServerUpdateInfoTests
    {
        [Fact]
        public void Recorded_download_survives_a_new_service_and_clearing_forgets_it()
        {
            var file = Path.GetTempFileName();
            try
            {
                var time = new DateTimeOffset(2026, 12, 1, 10, 30, 0, TimeSpan.Zero);
                new UpdateInfoService(new UpdateInfoServerVarsService())
                    .SetDownloadedVersion("26.10.1", time, new SimpleDate(new DateTime(2026, 11, 30)), file, "ab12", "c0ffee");

                var read = new UpdateInfoService(new UpdateInfoServerVarsService()).GetDownloadedVersion();
                Assert.True(read.HasValue);
                Assert.Equal("26.10.1", read.Value.DownloadedVersion);
                Assert.Equal(time, read.Value.DownloadTime);
                Assert.Equal(Path.GetFileName(file), read.Value.FileName);
                Assert.Equal("c0ffee", read.Value.Commit);

                new UpdateInfoService(new UpdateInfoServerVarsService()).ClearDownloadedVersion();
                Assert.Null(new UpdateInfoService(new UpdateInfoServerVarsService()).GetDownloadedVersion()?.DownloadedVersion);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
