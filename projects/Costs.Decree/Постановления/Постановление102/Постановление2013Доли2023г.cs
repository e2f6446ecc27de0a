/*
 * Checks ОКПД2 and КТРУ codes against the embedded 2013 decree data, reading comments through
 * processors constructed for the year in Year. The constructor builds one checker from Data and a
 * year-aware П2014CommentsProcessor, and both CheckDecree overloads reuse it. GetПроценты and
 * GetТовары run a separate check per call with their own year-aware processors, keeping only the
 * first matched comment's text. The obsolete members turn CheckDecree results or the revision list
 * into a bool, date or string.
 */
using System;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor;

namespace Costs.Decree.Постановления.Постановление102
{
    public class Постановление2013Доли2023г : IПостановление2013, IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Given to every comments processor created here, shared or per call.
        /// </summary>
        private const Int32 Year = 2023;

        public Guid Guid => Data.Guid;
        public string ИмяПостановления => Data.ИмяПостановления;
        /// <summary>
        /// Fixed per class instead of taken from Data.УсловныйКод, while Guid and name still come
        /// from the loaded 2013 data.
        /// </summary>
        public КодПостановления УсловныйКод => КодПостановления._2013Доли2023;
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

        public Постановление2013Доли2023г()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление2013Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new П2014CommentsProcessor(Year));
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код
            , DateTime date
            , ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A null result gives false, and so does a date before the revision's From. A code
            // under the decree with an empty MatchedComments list also gives false.
            var result = CheckDecree(код, date, закон);
            if (result == null)
                return false;
            if (date < result.RevisionInfo.From)
                return false;
            if (!result.UnderDecree)
                return false;
            if (result.MatchedComments.Count == 0)
                return false;
            return true;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            return Data.РедакцииПостановлений.Any(x => (!x.From.HasValue || x.From <= date) && (!x.To.HasValue || (date < x.To.Value)));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            return Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;
        }


        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Checks at the current UTC time and returns an empty string, not null, when the check
            // result is null.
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

        public String GetПроценты(КодОкпд2 code, DateTimeOffset at)
        {
            // A fresh checker is built on each call. Null comes back when the check result is null
            // or has no matched comments, and the law is fixed to НеУказан.
            var cl = new ПостановлениеCheckerCommonLogic(new П2014ПроцентыCommentsProcessor(Year));
            return cl.CheckDecree(Data, code, at, ЗаконEnum.НеУказан)
                ?.MatchedComments
                .FirstOrDefault()
                ?.Comment
                .Text;
        }

        public String GetТовары(КодОкпд2 code, DateTimeOffset at)
        {
            var cl = new ПостановлениеCheckerCommonLogic(new П2014ТоварыCommentsProcessor(Year));
            return cl.CheckDecree(Data, code, at, ЗаконEnum.НеУказан)
                ?.MatchedComments
                .FirstOrDefault()
                ?.Comment
                .Text;
        }

        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }

    }
}
