/*
 * Reads and writes the costs database directly over MySQL, without going through the HTTP server:
 * it reports the schema version from the dbversion table and switches an authorization flag in the
 * keyvalue table. Each method opens its own connection from DirectDbOptions and disposes it when
 * done.
 */
using Costs.ServerControlCenter.ServiceInterfaces;
using System;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using MySqlConnector;
using Mirivex.Clr;
using System.Windows.Forms;

namespace Costs.ServerControlCenter.Infrastructure.Services
{
    class DirectDbService : IDirectDbService
    {
        private readonly DirectDbOptions options;
        private readonly ILog log;

        public DirectDbService(DirectDbOptions options, ILog log)
        {
            this.options = options;
            this.log = log;
        }

        public async Task<int?> GetVersion()
        {
            // A missing or blank connection string returns null without touching the database.
            if (string.IsNullOrWhiteSpace(options.ConnectionString))
            {
                return null;
            }
            try
            {
                return await GetVersion(options.ConnectionString);
            }
            catch (Exception ex)
            {
                log.Error("Не удалось получить версию прямым подключением к БД {0}", ex);
                return null;
            }
        }

        private async Task<int?> GetVersion(string cs)
        {
            const string sql = @"select `Version` from dbversion";
            using (var connection = new MySqlConnection(options.ConnectionString))
            {
                var data = (await connection.QueryAsync<int?>(sql)).ToList();
                // An empty table yields null; several rows are logged as an error but still
                // produce a value.
                if (!data.Any())
                {
                    return null;
                }
                if (data.Count > 1)
                {
                    log.Error("Ожидалась одна запись в таблице dbversion, но найдено {0}", data.Count);
                }

                // Null versions count as 0 and the largest wins, e.g. rows 5, null and 7 give 7,
                // and a single null row gives 0 rather than null.
                return data.Max(x => x.GetValueOrDefault());
            }
        }

        public async Task OffSecurity()
        {
            using (var connection = new MySqlConnection(options.ConnectionString))
            {
                try
                {
                    const string sql = @"update keyvalue 
set `Value`='False'
where `Key`='ТребоватьАвторизацию' ";

                    // If no row has that key, the update changes nothing and raises no error.
                    await connection.ExecuteAsync(sql);
                }
                catch (Exception ex)
                {
                    // Errors during the update are shown to the user in a message box and not
                    // rethrown to the caller.
                    MessageBox.Show(ex.ToString(), "Ошибка");
                }
            }
        }
        
        public async Task OnSecurity()
        {
            using (var connection = new MySqlConnection(options.ConnectionString))
            {
                try
                {
                    const string sql = @"update keyvalue 
set `Value`='True'
where `Key`='ТребоватьАвторизацию' ";

                    // Mirror of OffSecurity that sets the same flag to 'True'.
                    await connection.ExecuteAsync(sql);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Ошибка");
                }
            }
        }
    }
}
