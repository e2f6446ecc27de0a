namespace Costs.Decree.Постановления.Постановление792
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Models;
    using Implementations;

    /// <summary>
    /// Checker wired with the ПП792 custom comment processor through the common logic.
    /// </summary>
    public class Постановление792р : IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Not readonly, but it is assigned only in the constructor.
        /// </summary>
        private ПостановлениеCheckerCommonLogic _checkerLogic;
        
        public Guid Guid => Data.Guid;
        public string ИмяПостановления => Data.ИмяПостановления;
        public КодПостановления УсловныйКод => Data.УсловныйКод;
        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // Returns a Map of null when the guid matches no revision.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfoData Data { get; }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Постановление792р()
        {
            // Data must be loaded before the common logic is used by any check.
            Data = EmbeddedDataReaderПостановления.ReadПостановление792рEmbedded();


            // Custom processing for this decree runs inside the common logic, unlike the 3500
            // disabled-organisations checker, which appends its comments itself.
            _checkerLogic =
                new ПостановлениеCheckerCommonLogic(new List<Decree.Interfaces.ICustomCommentsProcessor>
                    {new
                        Постановления.Implementations.Постановление792.CustomCommentProcessor.ПП792CommentsProcessor()
                    });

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
            var result = CheckDecree(код, date, закон);
            if (result is null) return false;
            
            // Revisions without From never reject, because the lifted comparison is false.
            if (date < result.RevisionInfo.From) return false;

            // Uses UnderDecree, so a custom processor affects this only if it changes the result.
            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // From is inclusive and To exclusive; the law argument has no effect.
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
            // The last element is treated as the newest revision; an empty list throws.
            var lastReaction = Data.РедакцииПостановлений.Last();
            // Returns the current UTC time when the latest revision has no start date.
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
            // Uses the current UTC time, so the output depends on when it is called.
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
            // Shared common logic with the custom processor, so both overloads get ПП792 comments.
            return _checkerLogic.CheckDecree(Data, code, at, law);
        }

        /// <summary>
        /// Проверяет подпадает ли указанный КТРУ и ОКПД2 под Постановление.
        /// </summary>
        /// <param name="code">КТРУ и/или ОКПД2.</param>
        /// <param name="at">Дата на которую проверяется подпадание закупки по Постановлению. Определяет актуальную версию Постановления.</param>
        /// <param name="law">Закон по которому проводится закупка.</param>
        /// <returns>Результат проверки.</returns>
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckKtruDecree(Data, code, at, law);
        }
        
        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
    
}
