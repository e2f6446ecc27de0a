/*
 * Exception for loading and parsing the update list. It carries an UpdateUtilitiesExceptionReason
 * so callers can tell the kinds of failure apart.
 */
using System;

namespace Costs.UpdateUtilititiesLib
{
	public class UpdateUtilitiesException : Exception
	{
		public UpdateUtilitiesExceptionReason Reason { get; private set; }

		public UpdateUtilitiesException(string message, UpdateUtilitiesExceptionReason reason) : base(message)
		{
			Reason = reason;
		}

		public UpdateUtilitiesException(string message, UpdateUtilitiesExceptionReason reason, Exception inner) : base(message, inner)
		{
			Reason = reason;
		}
	}
}
