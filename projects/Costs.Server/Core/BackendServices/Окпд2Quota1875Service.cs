/*
 * Checks an OKPD2 code against the national decree quota rules and returns the code with its
 * quota, or null and zero when the code is outside the decree or matches no rule.
 */
using Costs.Decree.Постановления.НацРежимКвотирование;
using System.Linq;

namespace Costs.Server.Core.BackendServices
{
	public interface IОкпд2Quota1875Service
	{
		(string, int) CheckQuota(string okpd2);
	}
	
	internal class Окпд2Quota1875Service : IОкпд2Quota1875Service
	{
		private readonly NationalDecreeQuotaCheck _nationalDecreeQuotaCheck = new NationalDecreeQuotaCheck();

		public (string, int) CheckQuota(string okpd2)
		{
NationalDecreeQuotaCheckResult nationalDecreeQuotaCheckResult = _nationalDecreeQuotaCheck.CheckOkpd(new NationalDecreeQuotaOkpdCheckRequest
			{ 
				Code = okpd2
			});
			// The emptiness check keeps First below from throwing.
			if (!nationalDecreeQuotaCheckResult.UnderDecree || !nationalDecreeQuotaCheckResult.RuleResults.Any<NationalDecreeQuotaCheckRuleResult>())
			{
				return (null, 0);
			}
			// Only the first rule result's quota is reported; any further results are ignored.
			NationalDecreeQuotaCheckRuleResult quota = nationalDecreeQuotaCheckResult.RuleResults.First<NationalDecreeQuotaCheckRuleResult>();
			return (okpd2, quota.Quota);
		}
	}
}
