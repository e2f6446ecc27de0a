/*
 * Checks OKPD2 and KTRU codes against the embedded data of appendix 2 of order 126н through a
 * shared checker-logic instance held in a field. For KTRU codes, the common result is extended
 * with comments that Приказ126нПеречень2CommentsProcessor matches against the original code, using
 * its own processor and data. The obsolete members wrap CheckDecree with a DateTime or the current
 * UTC time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Приказ126нПеречень2;

namespace Costs.Decree.Постановления.Приказ126нПеречень2
{
    /// <summary>
    /// Класс, содержащий данные для проверки кодов ОКПД2 на подпадание в Приказ 126н (перечень 2)
    /// </summary>
    public class Приказ126нПеречень2: IПостановлениеChecker, IИменованноеПостановление
    {
        private readonly ПостановлениеCheckerCommonLogic _checkerLogic;
        
        private readonly Приказ126нПеречень2CommentsProcessor _commentsProcessor;
        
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

        public DecreeInfoData Data { get;  }
        
        public Приказ126нПеречень2()
        {
            _checkerLogic = new ПостановлениеCheckerCommonLogic();
            _commentsProcessor = new Приказ126нПеречень2CommentsProcessor();

            // Data is read after both helpers are created and is never reassigned afterwards.
            Data = EmbeddedDataReaderПостановления.ReadПостановление126нПриложение2Embedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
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
            // Revision periods include From and exclude To; a missing bound is open.
            return Data.РедакцииПостановлений
                .Any(x =>
                (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }
        
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Falls back to the current UTC time when the last revision has no start. An empty
            // revision list makes Last throw.
            return Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var checkResult = CheckDecree(код, DateTime.UtcNow, закон);
            if (checkResult == null)
                return string.Empty;
            return ФорматтерКомментариевПостановления.FormatMatchedComment(checkResult.MatchedComments);
        }
        
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // The OKPD2 check has no processor step, so its comments come only from the common
            // logic.
            return _checkerLogic.CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // A null result (no applicable revision or match) is returned as is.
            var result = _checkerLogic.CheckKtruDecree(Data, code, at, law);
            if (result == null)
                return null;
            
            //add custom comments handling
            var comments = result.MatchedComments?.ToList() ?? new List<MatchedComment>();
            // Processor matches are appended after the common-logic ones. They are computed from
            // the original code and a new list of every data comment.
            comments.AddRange(_commentsProcessor.Match(code.OriginalCode, Data.Comments.ToList()));

            // Assigning the merged list means callers never see a null MatchedComments from this
            // path.
            result.MatchedComments = comments;

            return result;
        }
        
        public РекомендацияПоПостановлению GetRecommendations() =>
            Data.РекомендацияПоПостановлению;
    }
}
