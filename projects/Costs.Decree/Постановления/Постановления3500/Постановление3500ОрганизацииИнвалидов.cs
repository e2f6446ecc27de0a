namespace Costs.Decree.Постановления.Постановления3500
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Models;
    using Implementations;

    /// <summary>
    /// Реализация поиска КОЗ и КОЗС из Постановления 3500.
    /// </summary>
    public class Постановление3500ОрганизацииИнвалидов : IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Created once in the constructor and shared by every check call on this instance.
        /// </summary>
        private readonly ПостановлениеCheckerCommonLogic _checkerLogic;

        /// <summary>
        /// Identity members read straight from Data, so they reflect whatever the embedded data
        /// file holds.
        /// </summary>
        public Guid Guid => Data.Guid;
        public string ИмяПостановления => Data.ИмяПостановления;
        public КодПостановления УсловныйКод => Data.УсловныйКод;
        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // FirstOrDefault gives null for an unknown guid, and that null is then passed to Map.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfoData Data { get; }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Постановление3500ОрганизацииИнвалидов()
        {
            // Data is read from an embedded resource every time an instance is constructed.
            Data = EmbeddedDataReaderПостановления.ReadПостановление3500ОИEmbedded();
            _checkerLogic = new ПостановлениеCheckerCommonLogic();
        }

        /// <summary>
        /// Проверяет подпадает ли указанный КТРУ и ОКПД2 под Постановление.
        /// </summary>
        /// <param name="код">ОКПД-2.</param>
        /// <param name="date">Дата на которую проверяется подпадание закупки по Постановлению. Определяет актуальную версию Постановления.</param>
        /// <param name="закон">Закон по которому проводится закупка.</param>
        /// <returns>Результат проверки.</returns>
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime argument is converted implicitly to DateTimeOffset for the newer
            // overload.
            var result = CheckDecree(код, date, закон);
            if (result is null) return false;
            
            // Compares against the From of the matched revision; a lifted comparison with a null
            // From is false, so a null From never rejects here.
            if (date < result.RevisionInfo.From) return false;

            // Only an Included match counts as true, so any other match type or no matched code
            // gives false.
            return result?.MatchedCode?.MatchType == CodeMatchTypeEnum.Included;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Revision windows are half-open: From is inclusive and To is exclusive. For example,
            // From 1 Jan and To 1 Feb match 31 Jan but not 1 Feb. The law argument is ignored.
            return Data.РедакцииПостановлений.Any(x =>
                (x.From is null || x.From <= date) && (x.To is null || date < x.To));
        }

        /// <summary>
        /// Вытаскивает дату последней редакции Авторского Постановления.
        /// </summary>
        /// <returns>Дата последней редакции Авторского Постановления.</returns>
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last() takes the final revision in stored order, which relies on revisions being
            // ordered by date, and throws if the list is empty.
            var lastReaction = Data.РедакцииПостановлений.Last();
            // A missing From falls back to the current UTC time rather than failing.
            if (lastReaction.From is null) return DateTime.UtcNow;
            return lastReaction.From.Value.DateTime;
        }

        /// <summary>
        /// Парсит прикрепленные к Постановлению комментарии на необходимости вывода
        /// </summary>
        /// <param name="код">ОКПД2 проверяемого закупочного объекта</param>
        /// <param name="закон">Закон по которому проводится закупка.</param>
        /// <returns>Комментарий к заключению о подпадании под Постановление $ для уставленных тегов $</returns>
        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The comment is always evaluated against the current UTC moment, not a
            // caller-supplied date.
            var dateNow = DateTime.UtcNow;
            var result = CheckDecree(код, dateNow, закон);
            if (result is null) return string.Empty;

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        /// <summary>
        /// Проверяет подпадает ли указанный КТРУ и ОКПД2 под Постановление.
        /// </summary>
        /// <param name="code">КТРУ и/или ОКПД2.</param>
        /// <param name="at">Дата на которую проверяется подпадание закупки по Постановлению. Определяет актуальную версию Постановления.</param>
        /// <param name="law">Закон по которому проводится закупка.</param>
        /// <returns>Результат проверки.</returns>
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckDecree(Data, code, at, law);
        }

        private readonly CustomCommentsProcessor.Постановление3500ОрганизацииИнвалидовCommentsProcessor
            _commentsProcessor
                = new CustomCommentsProcessor.Постановление3500ОрганизацииИнвалидовCommentsProcessor();

        /// <summary>
        /// Проверяет подпадает ли указанный КТРУ и ОКПД2 под Постановление.
        /// </summary>
        /// <param name="code">КТРУ и/или ОКПД2.</param>
        /// <param name="at">Дата на которую проверяется подпадание закупки по Постановлению. Определяет актуальную версию Постановления.</param>
        /// <param name="law">Закон по которому проводится закупка.</param>
        /// <returns>Результат проверки.</returns>
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // OriginalKtru is checked in preference to the code itself when it is present.
            var basicResult  = _checkerLogic.CheckKtruDecree(Data,code.OriginalKtru ?? code, at,law);
            if (basicResult == null)
                return null;

            // Copies the base comments into a new list, so a null MatchedComments becomes an empty
            // list instead of throwing.
            var customComments = new List<MatchedComment>(basicResult.MatchedComments?.ToList() ?? new List<MatchedComment>());
            
            // Custom comments are appended after the base ones and are not filtered by the check
            // result.
            customComments.AddRange(_commentsProcessor.Match(Data.Comments.ToList(), basicResult));

            // Mutates and returns the same result object produced by the common logic.
            basicResult.MatchedComments = customComments;
            return basicResult;
        }
        
        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
