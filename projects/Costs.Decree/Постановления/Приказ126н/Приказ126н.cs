/*
 * Checks OKPD2 and KTRU codes against the embedded order 126н data. It reuses one shared
 * checker-logic instance and one comments processor, both created in the constructor. The OKPD2
 * check is a plain delegation. The KTRU check also appends comments that
 * Приказ126нПеречень1CommentsProcessor matches against the original code, so a result can carry
 * both common and processor comments. The obsolete members wrap CheckDecree with a DateTime or the
 * current UTC time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Приказ126н;

namespace Costs.Decree.Постановления.Приказ126н
{
    /// <summary>
    /// Класс, содержащий данные для проверки кодов ОКПД2 на подпадание в Постановление
    /// </summary>
    public class Приказ126н : IПостановлениеChecker,IИменованноеПостановление
    {
        private readonly ПостановлениеCheckerCommonLogic _checkerLogic;
        private readonly Приказ126нПеречень1CommentsProcessor _commentsProcessor;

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

        public DecreeInfoData Data { get; private set; }
        
        public Приказ126н()
        {
            _checkerLogic = new ПостановлениеCheckerCommonLogic();
            _commentsProcessor = new Приказ126нПеречень1CommentsProcessor();

            // All three members are set once here and shared by every later call on this instance.
            Data = EmbeddedDataReaderПостановления.ReadПостановление126нEmbedded();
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
            return Data.РедакцииПостановлений
                    .Any(x =>
                    (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            return Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Uses the current UTC time, so the comment reflects the revision in force now.
            var checkResult = CheckDecree(код, DateTime.UtcNow, закон);
            if (checkResult == null)
                return string.Empty;
            return ФорматтерКомментариевПостановления.FormatMatchedComment(checkResult.MatchedComments);
        }
        
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // A null result is passed through without adding processor comments.
            var result = _checkerLogic.CheckKtruDecree(Data, code, at, law);
            if (result == null)
                return null;
            
            //add custom comments handling
            var comments = result.MatchedComments?.ToList() ?? new List<MatchedComment>();
            // The processor receives the original code, not the nearest one, and a new list of
            // every data comment. Its matches go after the common-logic comments.
            comments.AddRange(_commentsProcessor.Match(code.OriginalCode, Data.Comments.ToList()));

            // The result's comment list is replaced by the merged list. A null list from the
            // common logic becomes an empty list plus the processor matches.
            result.MatchedComments = comments;

            return result;
        }
        
        public РекомендацияПоПостановлению GetRecommendations() =>
            Data.РекомендацияПоПостановлению;
    }
}
