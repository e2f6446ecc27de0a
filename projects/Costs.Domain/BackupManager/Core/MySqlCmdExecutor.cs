/*
 * Runs an SQL script through the mysql command-line tool and returns what the tool prints.
 * ExecuteText writes the script to a temporary file and builds the tool's arguments from the
 * connection string. It then runs the tool through MysqlCmdProcessWrapper, capturing both output
 * streams in memory. On success it returns standard output; on a non-zero exit code it logs
 * standard error and throws.
 */
using System;
using System.IO;
using Costs.DbConnectivity;
using Mirivex.Clr;

namespace Costs.BackupManager.Core
{
	public class MySqlCmdExecutor
	{
		private readonly string mysqlCmdexePath;
		private readonly string connectionString;
		private readonly ILog log;

		public MySqlCmdExecutor(
			string mysqlCmdexePath,
			string connectionString,
			ILog log)
		{
			this.mysqlCmdexePath = mysqlCmdexePath;
			this.connectionString = connectionString;
			this.log = log;
		}

		/// <summary>
		/// возвращает stdout
		/// </summary>
		public string ExecuteText(string scriptText)
		{
			// This check runs first, so a wrong tool path fails with a clear message rather than
			// an error from starting the process.
			if (!File.Exists(mysqlCmdexePath))
			{
				throw new ApplicationException("Не найдена утилита mysql.exe");
			}

			using (var tmpFile = new TempFile())
			{
				var tmpSqlSourceFile = tmpFile.FilePath;

				File.WriteAllText(tmpSqlSourceFile, scriptText);
				log.Debug("Файл скрипта: {0}", tmpSqlSourceFile);

				MySqlCommandLineBuilder mscb = MySqlCommandLineBuilder.Create(connectionString);

				mscb.SetSqlSourceFile(tmpSqlSourceFile);
				// Without column headers, the output of a single-value query is just the value,
				// which is what DBRepository parses as a number.
				mscb.SkipColumnNames = true;

				string arguments = mscb.GetSqlCmdArgs();

				using (var p = new MysqlCmdProcessWrapper(mysqlCmdexePath, arguments))
				using (var ost = new MemoryStream())
				using (var est = new MemoryStream())
				{
					p
						.RedirectError(est, System.Text.Encoding.UTF8)
						.RedirectOutput(ost, System.Text.Encoding.UTF8)
						.Start()
						.Wait();

					if (p.ExitCode != 0)
					{
						log.Error("Код возврата утилиты mysql.exe {0}", p.ExitCode);
						using (var r = new StreamReader(est))
						{
							est.Seek(0, SeekOrigin.Begin);
							var errMsg = r.ReadToEnd();
							log.Error("Вывод утилиты mysql.exe: " + errMsg);
						}
						throw new ApplicationException("mysql.exe завершился с ошибкой");
					}

					ost.Seek(0, SeekOrigin.Begin);
					using (var r = new StreamReader(ost, System.Text.Encoding.UTF8))
					{
						var stdout = r.ReadToEnd();

						log.Info("Скрипт выполнен успешно");

						return stdout;
					}
				}
			}
		}
	}
}
