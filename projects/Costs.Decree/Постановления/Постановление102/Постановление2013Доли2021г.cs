/*
 * Checks ОКПД2 and КТРУ codes against the embedded 2013 decree data, with comment processing tied
 * to the year held in Year. The constructor loads Data and builds one checker on a year-aware
 * П2014CommentsProcessor, which both CheckDecree overloads use. GetПроценты and GetТовары instead
 * build a fresh checker per call around their own year-aware processors and return the first
 * matched comment's text. Guid and name come from the 2013 data, while УсловныйКод is fixed for
 * this class.
 */
using System;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor;

namespace Costs.Decree.Постановления.Постановление102
{
    public class Постановление2013Доли2021г : IПостановление2013, IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Passed to each comments processor this class creates, both the shared one and the
        /// per-call ones.
        /// </summary>
        private const Int32 Year = 2021;

        public Guid Guid => Data.Guid;
        public string ИмяПостановления => Data.ИмяПостановления;
        /// <summary>
        /// Fixed rather than taken from Data, so this class reports its own code although it loads
        /// the embedded 2013 data.
        /// </summary>
        public КодПостановления УсловныйКод => КодПостановления._2013Доли2021;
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

        public Постановление2013Доли2021г()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление2013Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new П2014CommentsProcessor(Year));
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код
            , DateTime date
            , ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Stricter than a plain UnderDecree check: a covered code with no matched comments
            // still gives false. A null result or a date before the revision's From also gives
            // false.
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
            // True when some revision's range contains the date, with From inclusive, To exclusive
            // and absent bounds left open.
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
            // Null when the check result is null or has no matched comments. The text comes from
            // the first match only, and the law is always НеУказан.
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
