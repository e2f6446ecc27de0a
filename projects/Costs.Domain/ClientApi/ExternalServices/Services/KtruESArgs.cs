/*
 * Holds search parameters that FindKtruListByCodesList sends as a JSON body; Limit defaults to 10.
 */
using System.Collections.Generic;
using Mirivex.Clr;

namespace Costs.ClientApi.ExternalServices.Services
{
	public class KtruESArgs
	{
		public string ProductName { get; set; }

		public string Code { get; set; }

		public IList<string> Codes { get; set; }

		public bool IncludeChars { get; set; }

		public int Limit { get; set; } = 10;
	}
}
