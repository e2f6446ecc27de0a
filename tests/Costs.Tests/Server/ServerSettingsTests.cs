using Costs.Server;
using Costs.Server.Core.BackendServices;
using Xunit;
using ProxySettings = Costs.Настройки.ProxySettings;

namespace Costs.Tests.Server
{
    /// <summary>
    /// S03: the settings the server keeps in the database's key-values (api/KeyValues, api/ProxySettings):
    /// a fresh database has no proxy; a proxy and a key written through the server's services read back
    /// from a new storage over the same database.
    /// </summary>
    public class ServerSettingsTests : IClassFixture<InitScriptDatabaseFixture>
    {
        private readonly InitScriptDatabaseFixture db;

        public ServerSettingsTests(InitScriptDatabaseFixture db) => this.db = db;

        [Fact]
        public void Proxy_and_key_values_written_through_the_server_read_back()
        {
            var uowFactory = new global::Mirivex.NHibernate.NHUnitOfWorkFactory(db.SessionFactory);
            var proxies = new ProxySettingsService(uowFactory);
            Assert.True(proxies.GetProxy().IsEmpty());

            var proxy = new ProxySettings("proxy.local", 3128, "user", "пароль");
            proxies.SetProxy(proxy);
            Assert.Equal(proxy, new ProxySettingsService(uowFactory).GetProxy());

            new KeyValueDbStorage(uowFactory).SaveKeyValue("ServerTestKey", "значение 1");
            Assert.Equal("значение 1", new KeyValueDbStorage(uowFactory).LoadValue("ServerTestKey"));
        }
    }
}
