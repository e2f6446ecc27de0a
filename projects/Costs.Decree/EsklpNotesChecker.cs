/*
 * Post-processes a list of decree check results for decree 1289. A positive result is kept only
 * for a ZNVLP item whose matched code is of the Included type, and then gets a fixed short
 * description attached. Any other positive result is cleared.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;

namespace Costs.Decree
{
    /// <summary>
    /// Класс, реализующий проверку позиций справочника ЕСКЛП, 
    /// на предмет наличия замечаний, относящихся к некоторым условиям госзакупок
    /// </summary>
    public static class EsklpNotesChecker
    {
        public static void AlterDecree1289(IReadOnlyList<OrderedDecreeCheckResult> checkResult, bool isZNVLP)
        {
            // Only the first result for decree 1289 is touched. Nothing happens if there is none
            // or it is not under the decree.
            var checkRes1289 = checkResult.FirstOrDefault(f => f.CheckResult.DecreeInfo.УсловныйКод == КодПостановления._1289Жнвлп);
            if (checkRes1289 == null || !checkRes1289.CheckResult.UnderDecree)
                return;

            if (isZNVLP && checkRes1289.CheckResult.MatchedCode.MatchType == CodeMatchTypeEnum.Included)
            {
                checkRes1289.CheckResult.MatchedCode.Code.Replacements = new DecreeInfoReplacementData
                {
                    ShortDescription = "Попадает под ограничение допуска лекарственных препаратов, включенных в перечень ЖНВЛП"
                };
            }
            else
            {
                checkRes1289.CheckResult.UnderDecree = false;
                checkRes1289.CheckResult.MatchedCode = null;
            }
        }
    }
}
