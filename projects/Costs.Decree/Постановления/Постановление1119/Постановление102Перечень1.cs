/*
 * Checks OKPD and KTRU codes against list 1 of decree 102, with data read from embedded resources
 * and matching delegated to the common checker logic with a single custom comment processor. The
 * KTRU check also asks the injected list 2 checker: when list 2 applies through a match by OKPD
 * and NKMI together, list 1's result is switched off and carries a text saying list 2 applies
 * instead. The obsolete members either wrap CheckDecree or read the revision list directly.
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.Постановление1119
{
    public class Постановление102Перечень1: IПостановлениеChecker, IИменованноеПостановление
    {
        public Guid Guid => Data.Guid;

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => Data.УсловныйКод;

        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfo GetDecreeInfo() => Data.Map();

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
            => Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid)
                .Map();

        public DecreeInfoData Data { get; }

        /// <summary>
        /// Постановления 102 Перечень 2 для вызова логики проверки Постановления 102 Перечень 1
        /// </summary>
        private IПостановлениеChecker _постановление102П2;

        private ПостановлениеCheckerCommonLogic checkerLogic;

        private const string NOT_APPLICABLE_BECAUSE_P2_APPLIED = "Ограничение допуска не устанавливается, так как устанавливается ограничение допуска по ПП № 102 (перечень 2)";

        /// <summary>
        /// The list 2 checker is used only by the KTRU overload of CheckDecree; the OKPD overload
        /// never calls it.
        /// </summary>
        public Постановление102Перечень1(IПостановлениеChecker постановление102П2)
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление102_Перечень1Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new List<ICustomCommentsProcessor>() { new П102Перечень1CommentsProcessor() });
            _постановление102П2 = постановление102П2;
        }

        /// <summary>
        /// Returns false for a null result or a date before the matched revision's start, otherwise
        /// the UnderDecree flag; no matched comment is required here.
        /// </summary>
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = CheckDecree(код, date, закон);
            if (result == null)
                return false;

            if (date < result.RevisionInfo.From)
            {
                return false;
            }
            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // True if any revision is in force on the date: From missing or not after it, and To
            // missing or strictly after it; a revision from Jan 1 to Feb 1 covers Jan 31 but not
            // Feb 1. The закон argument does not affect the result.
            return Data.РедакцииПостановлений.Any(x => (!x.From.HasValue || x.From <= date) && (x.To.HasValue && date < x.To || !x.To.HasValue));
        }
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Takes From of the last revision in list order; a missing From falls back to the
            // current UTC time, and the offset is dropped from the returned value.
            var dt = Data.РедакцииПостановлений.Last().From;
            if (!dt.HasValue)
                return DateTime.UtcNow;
            else
                return dt.Value.DateTime;
        }


        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Checks as of the current UTC time; a null result gives an empty string.
            DateTime at = DateTime.UtcNow;
            var result = CheckDecree(код, at, закон);

            if (result == null)
                return String.Empty;

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        /// <inheritdoc/>
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
            => checkerLogic.CheckDecree(Data, code, at, law);

        /// <inheritdoc/>
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Both lists are checked at the same date and law before deciding which result is
            // returned.
            var resultP1 = checkerLogic.CheckKtruDecree(Data, code, at, law);
            var resultP2 = _постановление102П2.CheckDecree(code, at, law);
            // List 1's result is returned unchanged when it is null, when list 2's result is null
            // or not under the decree, or when no list 2 match was made by OKPD and NKMI together.
            if (resultP1 == null
                || resultP2?.UnderDecree != true
                || resultP2.MatchedCodes.All(a => a.MatchedBy != CodeMatchedBy.ByOkpdAndNkmi))
            {
                return resultP1;
            }
            
            // From here list 1 is switched off for this code, with the explanation placed in the
            // revision info.
            resultP1.UnderDecree = false;
            resultP1.RevisionInfo.MatchedOnlyOkpdText = NOT_APPLICABLE_BECAUSE_P2_APPLIED;
            // Only the first matched code is relabelled as matched by OKPD alone, included, while
            // needing OKPD and NKMI; further matched codes stay as they were.
            if (resultP1.MatchedCodes.Any())
            {
                resultP1.MatchedCodes[0].MatchedBy = CodeMatchedBy.ByOkpd;
                resultP1.MatchedCodes[0].MatchType = CodeMatchTypeEnum.Included;
                resultP1.MatchedCodes[0].MustMatchedBy = CodeMatchedBy.ByOkpdAndNkmi;
            }
            return resultP1;
        }

        /// <summary>
        /// Рекомендация по применению НП
        /// </summary>
        public РекомендацияПоПостановлению GetRecommendations() => Data.РекомендацияПоПостановлению;
    }
}
