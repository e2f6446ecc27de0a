/*
 * Checks that the private static WaitFileUnlock, called through reflection, keeps waiting while
 * the file is held open with FileShare.None and returns once that handle is closed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Costs.Tests.Tools
{
    public class FilesFreeWaiterTests
    {
        [Fact]
        public void WaitsWhileFileIsLockedAndReturnsOnceReleased()
        {
            var dir = Path.Combine(Path.GetTempPath(), "ffw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, "Costs.Server.exe");
            File.WriteAllText(file, "x");
            var waitFileUnlock = typeof(Costs.FilesFreeWaiter.Program)
                .GetMethod("WaitFileUnlock", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                Task waiting;
                using (File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    // Running it on a pool thread lets the test thread keep the lock and see that
                    // the call is still unfinished after 1.5 seconds.
                    waiting = Task.Run(() => waitFileUnlock.Invoke(null, new object[] { file }));
                    Thread.Sleep(1500);
                    Assert.False(waiting.IsCompleted);
                }
                // Leaving the using block closes the handle; the waiter then has up to 15 seconds
                // to notice and return without throwing.
                Assert.True(waiting.Wait(TimeSpan.FromSeconds(15)));
                Assert.Null(waiting.Exception);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
