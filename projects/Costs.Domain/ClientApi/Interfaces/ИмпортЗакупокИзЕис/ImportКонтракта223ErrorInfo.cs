/*
 * Error details for one contract import: the contract number, failed execution entries and a
 * message.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
	public class ImportКонтракта223ErrorInfo
	{
		public string ContractRegNum { get; set; }

		/// <summary>
		/// Starts as an empty list, so callers can Add without a null check.
		/// </summary>
		public List<string> NotOkContractPerformance223Infos { get; set; } = new List<string>();
			
		public string Message { get; set; }
	}
}
