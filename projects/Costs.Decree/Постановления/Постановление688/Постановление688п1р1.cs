namespace Costs.Decree.Постановления.Постановление688
{
    using System;
    using System.Linq;
    using Models;
    using Implementations;

    /// <summary>
    /// Plain checker whose behaviour is entirely the common logic over its embedded data.
    /// </summary>
    public class Постановление688п1р1 : IПостановлениеChecker, IИменованноеПостановление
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
            // An unknown guid passes null to Map.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfoData Data { get; }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Постановление688п1р1()
        {
            // Reads embedded data on every construction.
            Data = EmbeddedDataReaderПостановления.ReadПостановление688п1р1Embedded();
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
            
            // A null From on the matched revision makes this comparison false.
            if (date < result.RevisionInfo.From) return false;

            // The outcome is the common logic's UnderDecree flag.
            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Half-open window: a date equal to To falls outside it. The law argument is unused.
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
            // Assumes chronological order; throws on an empty revision list.
            var lastReaction = Data.РедакцииПостановлений.Last();
            // With no From, the current UTC time is returned.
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
            // Always checks at the current UTC moment.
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
            // New common logic without custom processors is created per call.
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
