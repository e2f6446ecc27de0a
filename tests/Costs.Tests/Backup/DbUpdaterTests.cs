using System;
using System.IO;
using Mirivex.Clr;
using MySqlConnector;
using Updates;
using Xunit;

namespace Costs.Tests.Backup
{
    public class DbUpdaterTests
    {
        private const string Socket = "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User Id=root;";

        [Fact]
        public void Createdb_writes_a_script_that_creates_the_schema_under_the_given_name_at_the_servers_version()
        {
            var db = "costs_upd_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var file = Path.Combine(Path.GetTempPath(), db + ".sql");
            try
            {
                UpdateTools.InitDatabase(db, file, new DummyLogger());

                using (var connection = new MySqlConnection(Socket))
                {
                    connection.Open();
                    new MySqlCommand(File.ReadAllText(file), connection).ExecuteNonQuery();
                    Assert.Equal(779, Convert.ToInt32(new MySqlCommand($"select Version from `{db}`.dbversion", connection).ExecuteScalar()));
                    Assert.Equal(0L, Convert.ToInt64(new MySqlCommand($"select count(*) from `{db}`.UploadTask", connection).ExecuteScalar()));
                }
            }
            finally
            {
                using (var connection = new MySqlConnection(Socket))
                {
                    connection.Open();
                    new MySqlCommand($"drop database if exists `{db}`", connection).ExecuteNonQuery();
                }
                File.Delete(file);
            }
        }
    }
}
