/*
 * Appends three ban rules for fish, fish products and aquatic invertebrates (ordinal numbers
 * 152–154, codes 10.20.1–10.20.3) to the existing rule list, then clears the Подпункт_М_Пункт_5
 * exception flag on the rule with ordinal number "53". ExtendRules drives both steps and depends
 * on _rules already holding the base rules, including exactly one rule "53". A separate helper
 * reports whether a rule result carries either kind of specification comment.
 */
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    public partial class NationalDecreeBansCheck : Interfaces.IDecreeCheckInfo
    {
        /// <summary>
        /// Returns true when either comment field has text; null and "" both count as absent, so
        /// SpecificationComment null with NkmiSpecificationComment "x" gives true.
        /// </summary>
        private bool HasAnySpecificationComment(NationalDecreeBansCheckRuleResult ruleResult)
        {
            return !string.IsNullOrEmpty(ruleResult.SpecificationComment)
                || !string.IsNullOrEmpty(ruleResult.NkmiSpecificationComment);
        }

        /// <summary>
        /// Concat throws on a null _rules, and the removal step needs rule "53" already present. A
        /// second call would append the three fish rules again.
        /// </summary>
        private void ExtendRules()
        {
            // ToList forces the lazy iterator, so _rules becomes a concrete list holding the old
            // rules followed by the three new ones.
            _rules = _rules
                .Concat(GetFishRules())
                .ToList();

            // Runs after the append; the added rules use ordinal numbers 152–154, so they never
            // match the "53" lookup.
            RemovePosition53Point10SubparagraphMException();
        }

        /// <summary>
        /// Lazy iterator yielding three rules in order. Each carries the same ten exception flags
        /// combined with bitwise OR, so the exception enum is used as a flag set. Each
        /// specification text repeats its product name.
        /// </summary>
        private static IEnumerable<NationalDecreeBansCheckRule> GetFishRules()
        {
            yield return RuleFor("10.20.1")
                .WithOrdinalNumber("152")
                .WithProductName("Продукция из рыбы свежая, охлажденная или мороженая, соответствующая кодам 0302, 0303 (ТН ВЭД ЕАЭС)")
                .WithDecreeOkpd2Code("10.20.1")
                .WithExceptions(
                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                .WithSpecification("Продукция из рыбы свежая, охлажденная или мороженая, соответствующая кодам 0302, 0303 (ТН ВЭД ЕАЭС)")
                .WithOriginCountryComments6()
                .Rule();

            // Same exception set as rule 152, here for codes 0304–0306.
            yield return RuleFor("10.20.2")
                .WithOrdinalNumber("153")
                .WithProductName("Рыба, приготовленная или консервированная другим способом; икра и заменители икры, соответствующие кодам 0304, 0305, 0306 (ТН ВЭД ЕАЭС)")
                .WithDecreeOkpd2Code("10.20.2")
                .WithExceptions(
                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                .WithSpecification("Рыба, приготовленная или консервированная другим способом; икра и заменители икры, соответствующие кодам 0304, 0305, 0306 (ТН ВЭД ЕАЭС)")
                .WithOriginCountryComments6()
                .Rule();

            // Last of the three, for codes 0307 and 0308.
            yield return RuleFor("10.20.3")
                .WithOrdinalNumber("154")
                .WithProductName("Ракообразные, моллюски и прочие беспозвоночные водные, мороженые, переработанные или консервированные, соответствующие кодам 0307, 0308 (ТН ВЭД ЕАЭС)")
                .WithDecreeOkpd2Code("10.20.3")
                .WithExceptions(
                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                    NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                .WithSpecification("Ракообразные, моллюски и прочие беспозвоночные водные, мороженые, переработанные или консервированные, соответствующие кодам 0307, 0308 (ТН ВЭД ЕАЭС)")
                .WithOriginCountryComments6()
                .Rule();
        }

        private void RemovePosition53Point10SubparagraphMException()
        {
            // Single throws InvalidOperationException when no rule, or more than one rule, has
            // ordinal "53", so a missing or duplicated rule stops ExtendRules here.
            var position53Point10 = _rules
                .Single(rule => rule.OrdinalNumber == "53");

            // AND with the complement clears only the М bit and keeps the rest: flags Г|М|Н become
            // Г|Н, and a value without М passes unchanged.
            position53Point10.HasExceptions(position53Point10.Exceptions & ~NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5);
        }
    }
}
