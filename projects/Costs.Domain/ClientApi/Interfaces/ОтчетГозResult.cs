/*
 * Report text with an error message; Error is true whenever ErrorMessage is non-empty.
 */
using Mirivex.Clr;

namespace Costs.ClientApi.Interfaces
{
	public class ОтчетГозResult
	{
		public bool Error => !string.IsNullOrEmpty(ErrorMessage);

		public string Text { get; set; }

		public string ErrorMessage { get; set; }
	}
}
