/*
 * Converts three kinds of decree check result into КодСПостановлением values. Each value is built
 * from a decree name, a code and the result's comment texts joined by single spaces. An empty
 * comment list gives an empty string.
 */
using Costs.Decree;
using Costs.Decree.Models;
using Costs.Decree.Постановления.НацРежимКвотирование;
using System.Linq;

namespace Costs.Tools.Mappers
{
	public static class КодСПостановлениемMapper
	{
		public static КодСПостановлением Map(DecreeCheckResult checkResult)
		{
			// Актуален is the inverse of NotActualYet. The start date comes from RevisionInfo,
			// while the end date comes from the result's own To.
			var source = new КодСПостановлением(checkResult.DecreeInfo.ИмяПостановления, checkResult.DecreeInfo.УсловныйКод, string.Join(" ", checkResult.MatchedComments.Select(x => x.Comment.Text)))
			{
				Актуален = !checkResult.NotActualYet,
				ДействуетПо = checkResult.To,
				ДействуетС = checkResult.RevisionInfo.From
			};
			return source;
		}

		public static КодСПостановлением Map(DecreeKtruCheckResult checkResult)
		{
			var source = new КодСПостановлением(checkResult.DecreeInfo.ИмяПостановления, checkResult.DecreeInfo.УсловныйКод, string.Join(" ", checkResult.MatchedComments.Select(x => x.Comment.Text)))
			{
				// Unlike the other overloads, this one also copies Guid from DecreeInfo.
				Guid = checkResult.DecreeInfo.Guid,
				Актуален = !checkResult.NotActualYet,
				ДействуетПо = checkResult.To,
				ДействуетС = checkResult.RevisionInfo.From
			};
			return source;
		}

		public static КодСПостановлением Map(NationalDecreeQuotaCheckResult nationalDecreeQuotaCheckResult)
		{
			// The quota result carries no code, so КодПостановления.МинфинРФ is always used. The
			// name is Name and ShortName joined by a space, and no dates or Актуален are set.
			return new КодСПостановлением(
				nationalDecreeQuotaCheckResult.DecreeInfo.Name + " " + nationalDecreeQuotaCheckResult.DecreeInfo.ShortName,
				КодПостановления.МинфинРФ,
				string.Join(" ", nationalDecreeQuotaCheckResult.RuleResults.Select(x => x.Comment))
				);
		}
	}
}
