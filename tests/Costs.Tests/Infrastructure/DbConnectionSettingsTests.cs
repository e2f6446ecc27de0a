/*
 * Tests how CostsConnectionStringTransformer merges settings read from a JSON config into a
 * default MySQL connection string. It also tests how first-run settings are built from such a
 * string. The merged result is parsed back with MySqlConnectionStringBuilder, so the assertions
 * compare fields and do not depend on key order.
 */
using Costs.DbConnectivity;
using MySqlConnector;
using Newtonsoft.Json;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    public class DbConnectionSettingsTests
    {
        private const string CodeDefault = "Server=localhost;Port=3306;Database=costs;User ID=costs;Password=secret";

        private static CostsDbConnectionSettings ReadCfg(string cfgText) =>
            JsonConvert.DeserializeObject<CostsDbConnectionSettings>(cfgText);

        [Fact]
        public void Values_set_in_dbconnection_cfg_override_the_code_default_and_blank_ones_inherit_it()
        {
            // User is an empty string and Password is null, which covers both blank forms that
            // must fall back to the default.
            var settings = ReadCfg("{ \"Server\": \"127.0.0.1\", \"Port\": 3307, \"Database\": \"costs_test\", \"User\": \"\", \"Password\": null }");

            var merged = new MySqlConnectionStringBuilder(
                new CostsConnectionStringTransformer(settings).ApplySettingsToConnectionString(CodeDefault));

            Assert.Equal("127.0.0.1", merged.Server);
            Assert.Equal(3307u, merged.Port);
            Assert.Equal("costs_test", merged.Database);
            // The empty User and the null Password both keep the values from the code default.
            Assert.Equal("costs", merged.UserID);
            Assert.Equal("secret", merged.Password);
            // The HidePassword output must not contain the password text taken from the default
            // string.
            Assert.DoesNotContain("secret", CostsConnectionStringTransformer.HidePassword(merged.ConnectionString));
        }

        [Fact]
        public void Override_connection_string_is_used_as_is()
        {
            var settings = ReadCfg("{ \"Server\": \"ignored\", \"OverrideConnectionString\": \"  Server=db;Database=other  \" }");

            // Surrounding spaces are trimmed. The Server field is ignored once
            // OverrideConnectionString is set.
            Assert.Equal("Server=db;Database=other",
                new CostsConnectionStringTransformer(settings).ApplySettingsToConnectionString(CodeDefault));
        }

        [Fact]
        public void First_run_settings_take_server_port_and_database_but_no_credentials()
        {
            var sett = CostsConnectionStringTransformer.MakeSettings(CodeDefault);

            Assert.Equal("localhost", sett.Server);
            // Port comes back as a long (3306L), not as the unsigned int that the connection
            // string builder uses.
            Assert.Equal(3306L, sett.Port);
            Assert.Equal("costs", sett.Database);
            Assert.Null(sett.User);
            Assert.Null(sett.Password);
        }
    }
}
