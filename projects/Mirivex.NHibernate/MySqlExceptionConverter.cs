/*
 * Translates MySqlConnector failures seen by NHibernate into NHibernate's typed exceptions by
 * server error number, falling back to the generic handler for everything else. Two static helpers
 * classify an exception by walking its InnerException chain.
 */
using NHibernate.Exceptions;

using System;
using System.Data.Common;

using MySQLException = MySqlConnector.MySqlException;

namespace Mirivex.NHibernate
{
	public class MySQLExceptionConverter : ISQLExceptionConverter
	{
		public Exception Convert(AdoExceptionContextInfo contextInfo)
		{
			// The as cast yields null for any non-MySqlException, which then goes straight to the
			// generic fallback.
			var e = ADOExceptionHelper.ExtractDbException(contextInfo.SqlException) as MySQLException;

			if (e != null)
			{
				if (e.Number == 1205)
				{
					return new LockAcquisitionException(contextInfo.Message, e.InnerException, contextInfo.Sql);
				}
				if (e.Number == 1062 || e.Number == 1451 || e.Number == 1452)
				{
					return new ConstraintViolationException(contextInfo.Message, e.InnerException, contextInfo.Sql, e.Message);
				}
			}

			return SQLStateConverter.HandledNonSpecificException(contextInfo.SqlException, contextInfo.Message, contextInfo.Sql);
		}

		public static bool IsConnectionException(Exception ex)
		{
			if (ex is MySQLException &&
				(ex as MySQLException).Number == 1042)
			{
				return true;
			}
			else
			{
				// Recursion stops at a null InnerException, so any level matching returns true.
				return ex.InnerException != null && IsConnectionException(ex.InnerException);
			}
		}

		public static bool IsTimeoutException(Exception ex)
		{
			// Subclasses of TimeoutException also match here.
			if (ex is TimeoutException)
			{
				return true;
			}
			else
			{
				return ex.InnerException != null && IsTimeoutException(ex.InnerException);
			}
		}
	}
}
