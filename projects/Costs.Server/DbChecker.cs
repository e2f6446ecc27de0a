/*
 * Runs MySQL table checks over a fixed set of table names inside one NHibernate unit of work. The
 * two CHECK TABLE variants share CheckTables, which stops at the first table reported bad, while
 * CheckSuperQuickNoLock only reads one row from each table. The returned bool says whether the
 * check itself ran; foundDbTableError says whether MySQL reported a damaged table.
 */
using System;
using System.Collections.Generic;
using MySqlConnector;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Server
{
	public class DbChecker
	{
		#region Constructor

		public DbChecker(IUnitOfWorkFactory unitOfWorkFactory, IEnumerable<string> tables, ILog log)
		{
			// The set drops duplicate names, so each table is checked once.
			this.tables = new HashSet<string>(tables);
			_unitOfWorkFactory = unitOfWorkFactory;
			this.log = log;
		}

		#endregion

		#region Public methods

		public bool CheckThoroughly(out bool foundDbTableError)
		{
			// Backticks in a name are doubled so the name stays inside the quoted identifier.
			return CheckTables(table => $"check table `{table.Replace("`", "``")}`", out foundDbTableError);
		}

		public bool CheckQuick(out bool foundDbTableError)
		{
			return CheckTables(table => $"check table `{table.Replace("`", "``")}` quick", out foundDbTableError);
		}

		public bool CheckSuperQuickNoLock()
		{
			try
			{
				using (var uow = _unitOfWorkFactory.Create() as NHUnitOfWork)
				{
					foreach (var table in tables)
					{
						// A plain read of at most one row; the first query error ends the check
						// with false.
						var sql = $"select 1 from `{table.Replace("`", "``")}` limit 1";

						try
						{
							uow.Session.CreateSQLQuery(sql).List();
						}
						catch (MySqlException ex)
						{
							log.Error("Быстрая проверка базы. Ошибка выполнения запроса \"{0}\". {1}", sql, ex);
							return false;
						}
					}
				}

				return true;
			}
			catch (Exception ex)
			{
				log.Error("Ошибка проверки базы. {0}", ex);
				return false;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Outcomes: a query error or an empty result gives false with no table error; a table
		/// reported bad gives true with the error flag set and skips the remaining tables; all
		/// tables passing, or an empty set, gives true without an error.
		/// </summary>
		private bool CheckTables(Func<string, string> getSql, out bool foundDbTableError)
		{
			try
			{
				using (var uow = _unitOfWorkFactory.Create() as NHUnitOfWork)
				{
					foreach (var table in tables)
					{
						log.Debug("checking table {0}", table);
						var sql = getSql(table);

						try
						{
							var queryResults = uow.Session.CreateSQLQuery(sql).List();

							if (queryResults.Count == 0)
							{
								log.Error("Проверка базы. Запрос не вернул результат. Запрос: \"{0}\"", sql);
								foundDbTableError = false;
								return false;
							}

							var foundTableFail = false;

							for (var i = 0; i < queryResults.Count; i++)
							{
								// Each row follows the CHECK TABLE layout of table, operation,
								// message type and message text, all read as strings.
								var items = (object[])queryResults[i];
								var tableName = (string)items[0];
								var operation = (string)items[1];
								var messageType = (string)items[2];
								var message = (string)items[3];

								log.Debug("table={0} op={1} typ={2} msg={3}", tableName, operation, messageType, message);

								if (messageType == "error")
								{
									foundTableFail = true;
								}
							}

							var lastRow = (object[])queryResults[queryResults.Count - 1]; // Последняя строчка результата как правило содержит статус выполнения проверки
							// Example: a last row of type "status" with text "Operation failed"
							// marks the table bad even when no row had type "error".
							if ((string)lastRow[2] == "error" || (string)lastRow[2] == "status" && (string)lastRow[3] == "Operation failed")
							{
								foundDbTableError = true;
								return true;
							}

							if (foundTableFail)
							{
								foundDbTableError = true;
								return true;
							}
						}
						catch (MySqlException ex)
						{
							log.Error("Проверка базы. Ошибка выполнения запроса \"{0}\". {1}", sql, ex);
							foundDbTableError = false;
							return false;
						}
					}
				}

				foundDbTableError = false;
				return true;
			}
			catch (Exception ex)
			{
				// Reached for failures outside a single query, such as creating the unit of work.
				log.Error("Ошибка проверки базы. {0}", ex);
				foundDbTableError = false;
				return false;
			}
		}

		#endregion

		#region Members

		private readonly ISet<string> tables;
		private readonly IUnitOfWorkFactory _unitOfWorkFactory;
		private readonly ILog log;

		#endregion
	}
}
