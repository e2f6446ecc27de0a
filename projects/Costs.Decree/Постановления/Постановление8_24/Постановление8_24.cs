namespace Costs.Decree.Постановления.Постановление8_24
{
    using System;
    using System.Linq;
    using Models;
    using Implementations;

    /// <summary>
    /// Checker whose legacy boolean uses UnderDecree, not the match type.
    /// </summary>
    public class Постановление8_24 : IПостановлениеChecker, IИменованноеПостановление
    {
        public Guid Guid => Data.Guid;
        public string ИмяПостановления => Data.ИмяПостановления;
        public КодПостановления УсловныйКод => Data.УсловныйКод;
        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // Unlike the other checkers, First throws on an unknown guid instead of returning
            // null.
            return Data.РедакцииПостановлений.First(x => x.Guid == guid).Map();
        }

        public ЗаконEnum Закон => Data.Закон;
        public DecreeInfoData Data { get; }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Постановление8_24()
        {
            // Embedded data is loaded per instance.
            Data = EmbeddedDataReaderПостановления.ReadПостановление8_24Embedded();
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

            // A null revision From makes the lifted comparison false, so no rejection happens.
            if (date < result.RevisionInfo.From) return false;

            // Relies on the common logic's UnderDecree flag rather than on the Included match
            // type.
            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Revision windows are half-open [From, To); the law argument is ignored.
            return Data.РедакцииПостановлений.Any(x =>
                (x.From is null || x.From <= date) && (x.To is null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Depends on the last revision in the list being the latest; throws if the list is
            // empty.
            var lastReaction = Data.РедакцииПостановлений.Last();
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
            // Evaluated at the current UTC moment.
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
            // Creates fresh common logic without custom processors on every call.
            var checker = new ПостановлениеCheckerCommonLogic();
            return checker.CheckDecree(Data, code, at, law);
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
            var checker = new ПостановлениеCheckerCommonLogic();
            return checker.CheckKtruDecree(Data, code, at, law);
        }

        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
