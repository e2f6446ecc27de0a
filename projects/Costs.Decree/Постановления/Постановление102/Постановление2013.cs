/*
 * Reads the embedded 2013 decree data once per instance and checks ОКПД2 and КТРУ codes against it
 * at a given moment. The constructor pairs that data with a ПостановлениеCheckerCommonLogic built
 * on a П2014CommentsProcessor without a year, and both CheckDecree overloads pass Data to it. The
 * obsolete members either wrap CheckDecree or scan Data's revision list themselves.
 */
using System;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor;

namespace Costs.Decree.Постановления.Постановление102
{
    public class Постановление2013 : IПостановлениеChecker, IИменованноеПостановление
    {

        public Guid Guid => Data.Guid;
        public string ИмяПостановления => Data.ИмяПостановления;
        public КодПостановления УсловныйКод => Data.УсловныйКод;
        public ЗаконEnum Закон => Data.Закон;
        public  DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public  DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }
    
        private ПостановлениеCheckerCommonLogic checkerLogic; 

        public DecreeInfoData Data { get; }

        public Постановление2013()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление2013Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new П2014CommentsProcessor());
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код
            , DateTime date
            , ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime converts implicitly to DateTimeOffset. A null result means not covered,
            // and so does a date before the matched revision's From; only after both checks does
            // UnderDecree decide.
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
            // A revision covers the date when From is absent or not later and To is absent or
            // strictly later, so a date equal to To is outside and one equal to From is inside.
            return Data.РедакцииПостановлений.Any(x => (!x.From.HasValue || x.From <= date) && (!x.To.HasValue || (date < x.To.Value)));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Uses the last revision in list order, not the one with the latest From. Last throws
            // on an empty list, and an absent From gives the current UTC time.
            return Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;
        }


        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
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
