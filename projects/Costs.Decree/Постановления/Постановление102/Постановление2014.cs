/*
 * Reads the embedded 2014 decree data once per instance and checks ОКПД2 and КТРУ codes against it
 * at a given moment. Data feeds the identity properties and, on every CheckDecree call, goes to a
 * ПостановлениеCheckerCommonLogic built in the constructor on a П2014CommentsProcessor without a
 * year. The obsolete members wrap CheckDecree or read the revision list directly.
 */
using System;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor;

namespace Costs.Decree.Постановления.Постановление102
{
    public class Постановление2014 : IПостановлениеChecker, IИменованноеПостановление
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
        private ПостановлениеCheckerCommonLogic checkerLogic;

        public DecreeInfoData Data { get; }

        public Постановление2014()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление2014Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new П2014CommentsProcessor());
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код
            , DateTime date
            , ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A null result, or a date before the matched revision's From, gives false before
            // UnderDecree is consulted.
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
            // Each revision's range runs from From inclusive to To exclusive, with an absent bound
            // left open; one covering revision is enough.
            return Data.РедакцииПостановлений.Any(x => (!x.From.HasValue || x.From <= date) && (!x.To.HasValue || (date < x.To.Value)));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // The order of the list, not the dates, picks the revision. An empty list makes Last
            // throw, and an absent From falls back to the current UTC time.
            return Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;
        }


        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Evaluated at the current UTC time; a null check result yields an empty string
            // instead of formatted comments.
            var date = DateTime.UtcNow;
            var result = CheckDecree(код, date, закон);
            if (result == null)
                return String.Empty;
            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return checkerLogic.CheckDecree(Data, code, at, law);
        }
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return checkerLogic.CheckKtruDecree(Data, code, at, law);
        }

        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }

    }
}
