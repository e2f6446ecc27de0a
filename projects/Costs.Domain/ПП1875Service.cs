/*
 * Answers ПП 1875 questions for an ОКПД2 code by delegating to three decree checkers created once
 * per service: bans, restrictions and quotas. The Contains methods return only the checker's
 * UnderDecree flag. The Get...Коды methods turn every matched rule into a Пп1875КодInfo tagged
 * with a fixed НомерПриложения: 1 for bans, 2 for restrictions. GetКвота builds one
 * Пп1875КвотаInfo, tagged 3, from the first quota rule. Empty findings come back as empty
 * collections, but a missing quota comes back as null.
 */
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.НацРежимЗапрет;
using Costs.Decree.Постановления.НацРежимОграничение;
using Costs.Decree.Постановления.НацРежимКвотирование;
using Costs.Domain.Interfaces;
using System.Linq;

namespace Costs.Domain
{
    /// <summary>
    /// ПП 1875 (нацрежим).
    /// </summary>
    public class ПП1875Service : IПП1875Service
    {
        private readonly NationalDecreeQuotaCheck _nationalDecreeQuotaCheck = new NationalDecreeQuotaCheck();
        private readonly NationalDecreeRestrictionsCheck _nationalDecreeRestrictionsCheck = new NationalDecreeRestrictionsCheck();
        private readonly NationalDecreeBansCheck _nationalDecreeBansCheck = new NationalDecreeBansCheck();

        /// <summary>
        /// Unlike GetЗапретыКоды, there is no blank-code check here; the code goes straight to the
        /// checker.
        /// </summary>
        public bool ЗапретыContains(string okpd2) =>
            _nationalDecreeBansCheck.CheckOkpd(new NationalDecreeBansOkpdCheckRequest { Code = okpd2 }).UnderDecree;

        public bool ОграниченияContains(string okpd2) =>
            _nationalDecreeRestrictionsCheck.CheckOkpd(new NationalDecreeRestrictionsOkpdCheckRequest { Code = okpd2 }).UnderDecree;

        public System.Collections.Generic.IReadOnlyCollection<Пп1875КодInfo> GetЗапретыКоды(string okpd2)
        {
            // A null, empty or whitespace code returns an empty array without calling the checker;
            // for example, "  " yields no items.
            if (string.IsNullOrWhiteSpace(okpd2))
            {
                return System.Array.Empty<Пп1875КодInfo>();
            }

            var result = _nationalDecreeBansCheck.CheckOkpd(new NationalDecreeBansOkpdCheckRequest { Code = okpd2 });
            // Being under the decree with no rule results still yields an empty collection, so by
            // count alone this cannot be told apart from no match; ЗапретыContains reports the
            // flag itself.
            if (!result.UnderDecree || result.RuleResults == null || result.RuleResults.Count == 0)
            {
                return System.Array.Empty<Пп1875КодInfo>();
            }

            // Each rule result becomes one item, with КодОКПД2ИзПриложения taken from
            // MatchedForCode; ToList materializes the list before it is returned.
            return result.RuleResults
                .Select(x => new Пп1875КодInfo
                {
                    КодОКПД2ИзПриложения = x.MatchedForCode,
                    НаименованиеТовараИзПриложения = x.ProductName,
                    ПорядковыйНомерВПриложении = x.OrdinalNumber,
                    НомерПриложения = 1
                })
                .ToList();
        }

        public System.Collections.Generic.IReadOnlyCollection<Пп1875КодInfo> GetОграниченияКоды(string okpd2)
        {
            if (string.IsNullOrWhiteSpace(okpd2))
            {
                return System.Array.Empty<Пп1875КодInfo>();
            }

            var result = _nationalDecreeRestrictionsCheck.CheckOkpd(new NationalDecreeRestrictionsOkpdCheckRequest { Code = okpd2 });
            if (!result.UnderDecree || result.RuleResults == null || result.RuleResults.Count == 0)
            {
                return System.Array.Empty<Пп1875КодInfo>();
            }

            return result.RuleResults
                .Select(x => new Пп1875КодInfo
                {
                    КодОКПД2ИзПриложения = x.MatchedForCode,
                    НаименованиеТовараИзПриложения = x.ProductName,
                    ПорядковыйНомерВПриложении = x.OrdinalNumber,
                    НомерПриложения = 2
                })
                .ToList();
        }

        public ЗапретыИОграниченияResult GetЗапретыИОграничения(string okpd2)
        {
            // Runs the ban and restriction lookups independently; either half may be empty.
            return new ЗапретыИОграниченияResult(GetЗапретыКоды(okpd2), GetОграниченияКоды(okpd2));
        }

        public Пп1875КвотаInfo GetКвота(string okpd2)
        {
            var result = _nationalDecreeQuotaCheck.CheckOkpd(new NationalDecreeQuotaOkpdCheckRequest { Code = okpd2 });
            if (!result.UnderDecree || !result.RuleResults.Any())
            {
                return null;
            }

            // Only the first quota rule is used, and any further matches are dropped.
            // КодОКПД2ДляКвоты keeps the requested code, while КодОКПД2ИзПриложения comes from
            // MatchedByCode.
            var rule = result.RuleResults.First();
            return new Пп1875КвотаInfo
            {
                Квота = rule.Quota,
                КодОКПД2ДляКвоты = okpd2,
                КодОКПД2ИзПриложения = rule.MatchedByCode,
                НаименованиеТовараИзПриложения = rule.ProductName,
                ПорядковыйНомерВПриложении = rule.OrdinalNumber,
                НомерПриложения = 3
            };
        }
    }
}
