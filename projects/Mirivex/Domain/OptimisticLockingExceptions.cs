/*
 * Two exception types, each wrapping a message and its causing exception, for stale-state and
 * constraint-violation unit-of-work failures.
 */
namespace Mirivex.Domain
{
	using System;

	public class StaleStateUnitOfWorkException : Exception
	{
		public StaleStateUnitOfWorkException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	public class ConstraintViolationUnitOfWorkException : Exception
	{
		public ConstraintViolationUnitOfWorkException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
