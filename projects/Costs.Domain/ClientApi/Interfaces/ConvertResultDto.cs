/*
 * Carries the numeric plan id from a conversion together with its validation outcome.
 */
using Mirivex.Clr.Standard;

namespace Costs.ClientApi.Interfaces
{
	public class ConvertResultDto
	{
		public int? ПланГрафикId { get; set; }

		public ValidationResult ValidationResult { get; set; }
	}
}
