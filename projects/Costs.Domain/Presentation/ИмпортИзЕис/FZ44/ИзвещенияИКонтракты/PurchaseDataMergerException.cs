using System;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
	/// <summary>
	/// An EIS document that cannot be merged into the purchase (another customer's document, or
	/// execution data for a contract that is not concluded); ImportDocumentReader logs it apart
	/// from other failures.
	/// </summary>
	public class PurchaseDataMergerException : Exception
	{
		public PurchaseDataMergerException(string message) : base(message)
		{
		}

		public PurchaseDataMergerException(string format, params object[] args) : base(string.Format(format, args))
		{
		}
	}
}
