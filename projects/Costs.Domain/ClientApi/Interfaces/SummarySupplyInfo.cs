/*
 * Supply totals with and without VAT, plus count and weight, each nullable when unknown.
 */
namespace Costs.ClientApi.Interfaces
{
	public class SummarySupplyInfo
	{
		public decimal? SumWithNDS { get; set; }


		public decimal? NDSSum { get; set; }


		public decimal? SumWithoutNDS { get; set; }


		public decimal? Count { get; set; }


		public decimal? Weight { get; set; }
	}
}
