using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    public partial class NationalDecreeRestrictionsCheck
    {
        /// <summary>
        /// Builds the rule table of the national-regime restrictions (a short list: one RuleFor(...)
        /// chain per position). Each call assigns a fresh list to _rules.
        /// </summary>
        private void InitRules()
        {
            _rules = new List<NationalDecreeRestrictionsCheckRule>
            {
                RuleFor("21.20.1")
                    .WithOrdinalNumber("1")
                    .WithProductName(DRUGS_SPECIFICATION)
                    .WithDecreeOkpd2Code("21.20.1")
                    .WithExceptions(NationalDecreeRestrictionsCheckRuleException.Подпункт_А_Пункт_6 |
                                    NationalDecreeRestrictionsCheckRuleException.Подпункт_Б_Пункт_6)
                    .WithOriginCountryComments1()
                    .Rule(),

                RuleFor("32.50.13.110")
                    .WithOrdinalNumber("2")
                    .WithProductName("Шприцы, иглы, катетеры, канюли и аналогичные инструменты")
                    .WithDecreeOkpd2Code("32.50.13.110")
                    .WithExceptions(NationalDecreeRestrictionsCheckRuleException.Подпункт_А_Пункт_6)
                    .WithOriginCountryComments2()
                    .Rule(),

                RuleFor("10.20.1")
                    .WithOrdinalNumber("3")
                    .WithProductName("Рыба и продукция из рыбы свежая, охлажденная или мороженая")
                    .WithDecreeOkpd2Code("10.20.1")
                    .WithOriginCountryComments6()
                    .Rule(),
            };
        }
    }

    internal static partial class NationalDecreeRestrictionsFishRules
    {
        /// <summary>
        /// True when any of the given codes is one of the fish codes (exact, ordinal).
        /// </summary>
        internal static bool ContainsAnyOkpd2Code(IEnumerable<string> okpd2Codes)
        {
            return okpd2Codes != null && okpd2Codes.Any(code => Okpd2Codes.Contains(code));
        }
    }
}
