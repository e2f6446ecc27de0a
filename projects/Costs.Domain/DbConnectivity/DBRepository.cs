/*
 * Reads the schema version from the dbversion table and probes the server. It prefers the mysql
 * tool and falls back to a direct MySqlConnector connection only for the version read.
 */
using System;
using System.Data;
using System.Diagnostics;
using Mirivex.Clr;
using MySqlConnector;
using Costs.BackupManager.Core;

namespace Costs.DbConnectivity
{
	/// <summary>
	/// простое действие: проверку подключения
	/// </summary>
	public class DBRepository
	{
		string connectionString;
		readonly ILog log;
		readonly CostsMysqlToolsSettings mysqlToolsSettings;


		public DBRepository(
			string connectionString,

			ILog log,
			
			CostsMysqlToolsSettings mysqlToolsSettings
		)
		{
			if (log == null) throw new ArgumentNullException("log");
			this.connectionString = connectionString;
			this.log = log;
			this.mysqlToolsSettings = mysqlToolsSettings;
		}

		/// <summary>
		/// получает версию базы из таблицы dbversion
		/// </summary>
		public int? GetDbVersion()
		{
			// попробуем через тул
			try
			{
				// Any exception from the tool path is swallowed here, such as a missing tool, a
				// failed run or output that is not a number, and the direct query below runs
				// instead.
				var dbVersionWithMysqlCmd = GetDbVersionWithMysqlCmd();
				return dbVersionWithMysqlCmd;
			}
			catch 
			{
			}

			log.Error("failed to get db version from mysqlcmd. Trying direct connection...");

			// честно попробуем
			using (IDbConnection dbConnection = new MySqlConnection(connectionString))
			{
				if (dbConnection.State!= ConnectionState.Open)
					dbConnection.Open();

				IDbCommand cmd = dbConnection.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "select Version from dbversion";
				var scalar = cmd.ExecuteScalar();
				if (scalar == null || Convert.IsDBNull(scalar))
					return null;

				return Convert.ToInt32(scalar);
			}
		}

		private int? GetDbVersionWithMysqlCmd()
		{
			var res = ExecSelectSingleton("select Version from dbversion");
			if (res == null)
				return null;

			// A stdout of "42" becomes 42; a stdout that is not a number makes Convert.ToInt32
			// throw, which GetDbVersion catches.
			var sver = Convert.ToInt32(res);

			log.Debug("Из mysqlcmd получена версия базы = {0}", sver);

			return sver;
		}

		private string ExecSelectSingleton(string sql)
		{
			var executor = new MySqlCmdExecutor(
				CostsDbConnectivitySettings.GetAbsolutePath(mysqlToolsSettings.MysqlExePath),
				connectionString,
				log);

			var res = executor.ExecuteText(sql);
			return res;
		}

		public bool CheckConnection()
		{
			try
			{
				var res = ExecSelectSingleton("select 1");
				// Only MySqlException maps to false. The ApplicationException that
				// MySqlCmdExecutor throws for a missing tool or a non-zero exit code, and a
				// FormatException from int.Parse, reach the caller.
				return int.Parse(res) == 1;
			}
			catch (MySqlException)
			{
				return false;
			}
		}
	}
}
