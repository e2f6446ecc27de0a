/*
 * Shows that DirectModuleSettings reads through to a KeyValueFileStorage. A ModuleSettings saved
 * to the same storage therefore changes what it returns without the direct view being rebuilt.
 * Before any save, the direct view shows the defaults: access control off, ФЗ_44 and the
 * '{N}/{MM}.{YY}' template.
 */
using System;
using System.IO;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    public class ModuleSettingsTests
    {
        [Fact]
        public void Settings_saved_to_the_key_value_storage_are_seen_by_the_direct_settings()
        {
            var path = Path.Combine(Path.GetTempPath(), "costs-ms-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                var storage = new KeyValueFileStorage(path);
                var direct = DirectModuleSettings.FromStorage(storage);
                Assert.False(direct.СистемаОграниченияДоступа);
                Assert.Equal(Закон.ФЗ_44, direct.ИспользуемыйЗакон);
                Assert.Equal("{N}/{MM}.{YY}", direct.ШаблонГенерации);

                var settings = new ModuleSettings(storage) { СистемаОграниченияДоступа = true, ИспользуемыйЗакон = Закон.ФЗ_223, СледующийНомерГенерации = 42 };
                var saved = 0;
                settings.OnSave += (s, e) => saved++;
                // SaveTo must raise OnSave exactly once and must write the access flag under
                // 'ТребоватьАвторизацию' as the text 'True'.
                settings.SaveTo(storage);

                Assert.Equal(1, saved);
                Assert.Equal("True", storage.LoadValue("ТребоватьАвторизацию"));
                Assert.True(direct.СистемаОграниченияДоступа);
                Assert.Equal(Закон.ФЗ_223, direct.ИспользуемыйЗакон);
                // A new storage and a new ModuleSettings on the same path read 42, so the counter
                // reached the file.
                Assert.Equal(42, new ModuleSettings(new KeyValueFileStorage(path)).СледующийНомерГенерации);
            }
            finally
            {
                // File.Delete does not throw when the file was never created, so cleanup also
                // works after an early failure.
                File.Delete(path);
            }
        }
    }
}
