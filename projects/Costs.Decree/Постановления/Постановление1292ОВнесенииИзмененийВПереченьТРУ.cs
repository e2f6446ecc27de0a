/*
 * Matches ОКПД2 and КТРУ codes against a decree whose data comes from embedded data read once per
 * instance in the constructor. Every identity property and check reads that Data object. The two
 * CheckDecree overloads pass it to a fresh ПостановлениеCheckerCommonLogic, and the Obsolete
 * members build on CheckDecree or on the revision list.
 */
using System;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Decree.KtruService;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления
{
    public class Постановление1292ОВнесенииИзмененийВПереченьТРУ : IПостановлениеChecker, IИменованноеПостановление
    {
        public Guid Guid => Data.Guid;
        public string ИмяПостановления => Data.ИмяПостановления;
        public КодПостановления УсловныйКод => Data.УсловныйКод;
        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // FirstOrDefault gives null when no revision has the guid. The ! only silences the
            // nullable warning and adds no check.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid)!.Map();
        }

        public DecreeInfoData Data { get; }

        public Постановление1292ОВнесенииИзмененийВПереченьТРУ()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление1292Embedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The conversion to DateTimeOffset is implicit. The answer is false when nothing is
            // found or date precedes the start of the matched revision.
            var result = CheckDecree(код, date, закон);
            if (result == null)
                return false;

            if (date < result.RevisionInfo.From)
                return false;

            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The start bound is inclusive and the end bound exclusive, and an unset bound leaves
            // that side open.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date) && (x.To == null || x.To > date));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Reads the start of the final revision in list order, and Last throws if there are
            // none. A missing start yields the current UTC time.
            var dt = Data.РедакцииПостановлений.Last().From;
            return dt == null ? DateTime.UtcNow : dt.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var at = DateTime.UtcNow;
            // Evaluates at the current UTC time, and maps a missing result to an empty string.
            var result = CheckDecree(код, at, закон);
            if (result == null)
                return String.Empty;

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        public DecreeCheckResult? CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // A new common-logic object is built per call around this class's Data.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }
        
        public DecreeKtruCheckResult? CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }

        public РекомендацияПоПостановлению? GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
