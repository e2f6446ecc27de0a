namespace Costs.Decree.Постановления.Постановления3500
{
    using System;
    using System.Linq;
    using Implementations;
    using Models;

    /// <summary>
    /// Checker for the УИС variant; it adds no custom comments beyond the common logic.
    /// </summary>
    public class Постановление3500УИС : IПостановлениеChecker, IИменованноеПостановление
    {
        public Guid Guid => Data.Guid;
        public string ИмяПостановления => Data.ИмяПостановления;
        public КодПостановления УсловныйКод => Data.УсловныйКод;
        public DecreeInfoData Data { get; }
        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // An unknown guid yields null from FirstOrDefault, which is then passed to Map.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public Постановление3500УИС()
        {
            // Embedded data is re-read for every new instance.
            Data = EmbeddedDataReaderПостановления.ReadПостановление3500УИСEmbedded();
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
            
            // A lifted comparison with a null From is false, so a revision without From never
            // rejects here.
            if (date < result.RevisionInfo.From) return false;

            // True only for an Included match type.
            return result?.MatchedCode?.MatchType == CodeMatchTypeEnum.Included;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Half-open revision window: From inclusive, To exclusive. The law argument is unused.
            return Data.РедакцииПостановлений.Any(x =>
                (x.From is null || x.From <= date) && (x.To is null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Assumes revisions are stored in chronological order; throws on an empty list.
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
            // Always uses the current UTC time, so the result can change as revisions take effect.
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
            // A new common-logic instance without custom processors is created on every call.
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
