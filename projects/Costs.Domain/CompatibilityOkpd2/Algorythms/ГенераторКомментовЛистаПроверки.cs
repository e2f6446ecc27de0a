/*
 * Turns decree check results into one text block for a check sheet. The results are split by
 * decree code into four named groups and a remainder, and each group goes through GetComments.
 * Each named group that has any comments gets a fixed heading line, followed by its comments. The
 * groups always appear in this order: fasteners and syringes, PVC, software, medical products,
 * then the rest.
 */
using Costs.CompatibilityOkpd2.Extensions;
using Costs.Decree;
using Costs.Decree.Models;
using System.Collections.Generic;
using System.Linq;

namespace Costs.CompatibilityOkpd2.Algorythms
{
    public static class ГенераторКомментовЛистаПроверки
    {
        public static string Prepare(List<CompoundDecreeCheckResult> checkResults)
        {
            var boltsAndInj = checkResults
                              .Where(x => x.DecreeInfo.УсловныйКод == КодПостановления.Застёжки_И_ШприцыПлюсПриборные)
                              .GetComments();
            var pvc = checkResults
                      .Where(x => x.DecreeInfo.УсловныйКод == КодПостановления.ПВХ)
                      .GetComments();
            var software = checkResults
                           .Where(x => x.DecreeInfo.УсловныйКод == КодПостановления.ПО)
                           .GetComments();
            var medInstr = checkResults
                           .Where(x => x.DecreeInfo.УсловныйКод == КодПостановления.МедИзделия)
                           .GetComments();
            // This catches every decree code except the four handled above. Its comments are
            // appended last and get no heading.
            var rest = checkResults
                       .Where(x =>
                                  x.DecreeInfo.УсловныйКод != КодПостановления.МедИзделия
                                  && x.DecreeInfo.УсловныйКод != КодПостановления.ПВХ
                                  && x.DecreeInfo.УсловныйКод != КодПостановления.ПО
                                  && x.DecreeInfo.УсловныйКод != КодПостановления.Застёжки_И_ШприцыПлюсПриборные).GetComments();

            var result = new List<string>();
            // A heading is added only when its group has comments, so an empty group leaves no
            // trace in the text.
            if (boltsAndInj.Any())
            {
                result.Add("Распространяется на следующие наименования мед. изделий: ");
                result.AddRange(boltsAndInj);
            }

            if (pvc.Any())
            {
                result.Add("Распространяется на следующие наименования мед. изделий из ПВХ: ");
                result.AddRange(pvc);
            }

            if (software.Any())
            {
                result.Add("Запрет применяется только при закупке ПРОГРАММНОГО ОБЕСПЕЧЕНИЯ;");
                result.AddRange(software);
            }

            if (medInstr.Any())
            {
                result.Add("Если ПП №616 не применяется(п.3), то при проведении конкурентных процедур применяется Приказ № 126н;");
                result.AddRange(medInstr);
            }

            result.AddRange(rest);

            // A blank line separates entries. An empty input list gives an empty string.
            return string.Join("\r\n\r\n", result);
        }
    }
}
