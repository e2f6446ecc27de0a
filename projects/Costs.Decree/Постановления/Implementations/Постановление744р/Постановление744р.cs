/*
 * Wraps one decree data set read from embedded data in the constructor. All properties and checks
 * read that same Data object. The checks pass it, together with the code, moment and law, to a new
 * ПостановлениеCheckerCommonLogic. The Obsolete members reduce a check result or the revision list
 * to a bool, a date or a comment string.
 */
using System;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.Implementations.Постановление744р
{
    public class Постановление744р : IПостановлениеChecker, IИменованноеПостановление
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
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }

        public Постановление744р()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление744рEmbedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A null result gives false. A revision starting after the given date also gives
            // false, even when UnderDecree is set.
            var res = CheckDecree(код, date, закон);
            if (res == null)
                return false;
            if (date < res.RevisionInfo.From)
                return false;
            return res.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A revision counts as active when From is at or before the date and the date is
            // before To. A missing bound leaves that side open. The закон argument is ignored.
            return Data.РедакцииПостановлений.Any(x =>
                (!x.From.HasValue || x.From.GetValueOrDefault() <= date)
                && (!x.To.HasValue || date < x.To.GetValueOrDefault()));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last throws InvalidOperationException on an empty revision list. When the last
            // revision has no From, the current UTC time is returned.
            var result = Data.РедакцииПостановлений.Last().From;
            return result.HasValue
                ? result.GetValueOrDefault().DateTime
                : DateTime.UtcNow;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The check uses the moment of the call, so the same code can give another comment
            // once revisions change.
            var datetime = DateTime.UtcNow;
            var res = CheckDecree(код, datetime, закон);
            if (res == null)
                return string.Empty;
            return ФорматтерКомментариевПостановления.FormatMatchedComment(res.MatchedComments);
        }

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Each call builds a fresh common-logic object; the КТРУ overload below does the same
            // with CheckKtruDecree.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }

        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
