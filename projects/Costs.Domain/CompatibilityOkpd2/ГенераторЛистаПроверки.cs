/*
 * Builds check-sheet rows from specifications and their national-decree check results. Each decree
 * GUID that appears on a result flagged IsNationalDecree becomes one row. That row holds the codes
 * of the specs that mention the GUID, the check text looked up by the decree's conditional code,
 * and comments prepared from all results for that GUID. Specs with no flagged result are gathered
 * into one extra row at the end.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.CompatibilityOkpd2.Extensions;
using Costs.CompatibilityOkpd2.Models;
using Costs.Decree.Models;

namespace Costs.CompatibilityOkpd2
{
    public class ГенераторЛистаПроверки<TOriginalSpec>
    {
        private readonly List<SpecWithCheckResults<TOriginalSpec>> _specsWithCheckResults;

        public ГенераторЛистаПроверки(
            List<SpecWithCheckResults<TOriginalSpec>> specsWithCheckResults)
        {
            _specsWithCheckResults = specsWithCheckResults;
        }

        public List<СтрокаЛистаПроверки> СоздатьСтрокиЛистаПроверки()
        {
            // GUIDs are deduplicated first, so each decree produces exactly one row.
            var result =
                _specsWithCheckResults
                .SelectMany(x => x.NationalDecreeCheckResults.Where(y => y.IsNationalDecree))
                .Select(x => x.CheckResult.DecreeInfo.Guid)
                .Distinct()
                .ToList()

                .Select(guid =>
                {
                    // Only the set of GUIDs is limited to flagged results. The results gathered
                    // here for a GUID come from every spec, flagged or not.
                    var постановления = _specsWithCheckResults
                        .SelectMany(x => x.NationalDecreeCheckResults)
                        .Where(x => x.CheckResult.DecreeInfo.Guid == guid)
                        .Select(x => x.CheckResult)
                        .ToList();

                    // This First cannot fail, because the GUID was taken from these same results.
                    var уусловныйКодПостановления = _specsWithCheckResults.First(x => x.NationalDecreeCheckResults.Any(y => y.CheckResult.DecreeInfo.Guid == guid)
                            ).NationalDecreeCheckResults
                            .First(x => x.CheckResult.DecreeInfo.Guid == guid)
                            .CheckResult.DecreeInfo
                            .УсловныйКод;

                    // Codes of the specs that mention the GUID in any result, flagged or not.
                    var списокКодовЗначенГуид = _specsWithCheckResults
                        .Where(x => x.NationalDecreeCheckResults.Any(y => y.CheckResult.DecreeInfo.Guid == guid))
                        .Select(x => x.Spec.Code)
                        .Distinct()
                        .ToList();

                    // The check text is null when the lookup by conditional code finds nothing.
                    var строка = new СтрокаЛистаПроверки
                    {
                        КодыИзСпецификаций = списокКодовЗначенГуид,
                        ТекстПроверки = ВсеПостановленияПоНацРежиму.FirstOrDefault(уусловныйКодПостановления)?.ТекстПроверки,
                        КомментарииИзПостановлений = Algorythms.ГенераторКомментовЛистаПроверки.Prepare(постановления),
                    };

                    return строка;
                })
                .ToList();

            // Specs with no result flagged IsNationalDecree, including those with an empty result
            // list, land in the uncovered row.
            var specsWithEmptyCheckResults =_specsWithCheckResults
                .Where(x => !x.NationalDecreeCheckResults.Any(y => y.IsNationalDecree))
                .ToList();

            // This row is added only when at least one spec is uncovered, and it goes after all
            // per-decree rows. Its comments come from GetComments, which throws if any result has
            // neither CheckResult nor KtruCheckResult.
            if (specsWithEmptyCheckResults.Count > 0)
            {
                result.Add(new СтрокаЛистаПроверки()
                {
                    КодыИзСпецификаций = specsWithEmptyCheckResults.Select(x => x.Spec.Code).ToList(),
                    ТекстПроверки = "Под требования национального режима и преференций не попали коды:",
                    КомментарииИзПостановлений = string.Join(";\r\n\r\n", specsWithEmptyCheckResults
                        .SelectMany(x => x.NationalDecreeCheckResults.Select(y => y.CheckResult).GetComments())
                        .ToList()),
                });
            }

            return result;
        }


    }
}
