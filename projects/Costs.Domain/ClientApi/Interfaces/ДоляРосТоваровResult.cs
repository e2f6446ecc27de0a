/*
 * Report result: the request echoed back, the rows for the customer, and a success flag or an
 * error text.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces
{
	public class ДоляРосТоваровResult
	{
		public ДоляРосТоваровRequestParameters RequestParameters { get; set; }

		/// <summary>
		/// Результат за заказчика
		/// </summary>
		public ICollection<ДоляРосТоваровDto> ResultItems { get; set; }
		
		public bool Success { get; set; }

		public string ErrorMessage { get; set; }


		/// <summary>
		/// Success keeps its default false, and both ResultItems and RequestParameters stay null.
		/// </summary>
		public static ДоляРосТоваровResult Error(string message)
		{
			return new ДоляРосТоваровResult
			{
				ErrorMessage = message
			};
		}
	}
}
