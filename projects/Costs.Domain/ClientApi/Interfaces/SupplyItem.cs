/*
 * One recognized supply line: name, unit code and name, quantities, price, sums and VAT, all
 * optional.
 */
namespace Costs.ClientApi.Interfaces
{
	public class SupplyItem
	{
		public string Name { get; set; }


		public int? OKEICode { get; set; }


		public string OKEIName { get; set; }


		public decimal? Count { get; set; }


		public decimal? Weight { get; set; }


		public decimal? Price { get; set; }


		public decimal? SumWithoutNDS { get; set; }


		public decimal? SumWithNDS { get; set; }


		public string NDSPercent { get; set; }


		public decimal? NDSSum { get; set; }
	}
}
