/*
 * Holds one national decree check outcome: a ban result, a restriction result and two flags that
 * nothing here keeps consistent.
 */
using Costs.Decree.Постановления.НацРежимЗапрет;
using Costs.Decree.Постановления.НацРежимОграничение;

namespace Costs.Decree
{
	public class NationalDecreeComplianceResult
	{
		public NationalDecreeBansCheckResult BanNote { get; set; }
		public NationalDecreeRestrictionsCheckResult RestrictionNote { get; set; }

		public bool IsOnlyUnderBan { get; set; }
		public bool IsOnlyUnderRestriction { get; set; }
	}
}
