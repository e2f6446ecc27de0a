/*
 * Writes string, int and date values through one KeyValueFileStorage and reads them back with a
 * second instance on the same path. This checks what reached the file rather than any in-memory
 * state. The file sits in a new GUID-named directory that the finally block deletes recursively,
 * even when an assertion fails.
 */
using System;
using System.IO;
using Costs.KeyValueLib;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    public class KeyValueFileStorageTests
    {
        [Fact]
        public void Saved_values_are_read_back_by_a_new_storage_on_the_same_file()
        {
            var dir = Path.Combine(Path.GetTempPath(), "costs-kv-" + Guid.NewGuid().ToString("N"));
            var path = Path.Combine(dir, "settings.xml");
            try
            {
                var storage = new KeyValueFileStorage(path);
                storage.SaveKeyValue("LastUserLogin", "admin");
                storage.SaveIntValue("Port", 8085);
                storage.SaveDateValue("Checked", new DateTime(2026, 3, 10, 12, 30, 0));
                // Saving an existing key again replaces its value: the reread returns 'operator',
                // not 'admin'.
                storage.SaveKeyValue("LastUserLogin", "operator");

                var reread = new KeyValueFileStorage(path);
                Assert.Equal("operator", reread.LoadValue("LastUserLogin"));
                Assert.Equal(8085, reread.LoadIntValue("Port", 0));
                Assert.Equal(new DateTime(2026, 3, 10, 12, 30, 0), reread.LoadDateValue("Checked", null));
                // A missing key loads as null. The typed loaders return the default they are
                // given, here true.
                Assert.Null(reread.LoadValue("Missing"));
                Assert.True(reread.LoadBoolValue("Missing", true));
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }
    }
}
