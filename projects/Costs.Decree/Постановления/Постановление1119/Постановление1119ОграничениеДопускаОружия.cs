using System;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления;

namespace Costs.Decree.Постановления.Постановление1119
{
    /// <summary>
    /// Постановление 1119 Об особенностях допуска отдельных видов пороха, ракетного топлива и боеприпасов иностранного производства к обращению на территории Российской Федерации
    /// https://base.garant.ru/71897682/
    /// Ограничения по допуску оружия:
    /// https://declarant.consultant.ru/s/mask-1119
    /// </summary>
    public class Постановление1119ОграничениеДопускаОружия : IПостановлениеChecker, IИменованноеПостановление
    {
        #region Implementation of IПостановлениеChecker

        /// <summary>
        /// Decree key fields are read from the embedded data on every access, so they always
        /// reflect what the constructor loaded.
        /// </summary>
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
            // FirstOrDefault gives null when no revision carries this guid, and that null is
            // passed on to Map.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        #endregion

        public DecreeInfoData Data { get; }

        public Постановление1119ОграничениеДопускаОружия()
        {
            // The decree data is read once per instance, and every check below works on this
            // single copy.
            Data = EmbeddedDataReaderПостановления.ReadПостановление1119Embedded();
        }

        /// <summary>
        /// Возвращает true, если код под действием текущего постановления
        /// </summary>
        /// <param name="код"></param>
        /// <param name="date"></param>
        /// <param name="закон"></param>
        /// <returns></returns>
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime is converted implicitly to a DateTimeOffset, so a local or unspecified
            // Kind takes the machine's local offset.
            var тест = CheckDecree(код, date, закон);

            // A null result is treated as the code not falling under the decree.
            if (тест == null)
                return false;

            // редакция началась после даты, которая нужна, - просто возвращаем false
            if (тест.RevisionInfo.From != null && date < тест.RevisionInfo.From)
                return false;

            // This is reached only when the matched revision has no start date or has started by
            // the requested date.
            return тест.UnderDecree;
        }

        /// <summary>
        /// Есть ли редакция, действующая на дату
        /// </summary>
        /// <param name="date"></param>
        /// <param name="закон"></param>
        /// <returns></returns>
        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The start date is inclusive and the end date exclusive, so a revision ending exactly
            // at the requested date no longer counts. A null bound is open on that side.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date) && (x.To == null || x.To > date));
        }

        /// <summary>
        /// Дата последней редакции
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // This takes the last revision in stored order, so the data must list revisions oldest
            // first. It throws when the list is empty, and falls back to the current UTC time when
            // the last revision has no start date.
            return Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;
        }

        /// <summary>
        /// Возвращает комментарий для соответствующего кода
        /// </summary>
        /// <param name="код"></param>
        /// <param name="закон"></param>
        /// <returns></returns>
        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Comments are always taken for the current UTC moment, never for a chosen date.
            var date = DateTime.UtcNow;
            var проверка = CheckDecree(код, date, закон);
            if (проверка == null)
                return string.Empty;
            return ФорматтерКомментариевПостановления.FormatMatchedComment(проверка.MatchedComments);
        }

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // A fresh logic object is created per call, so no state is kept between checks.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }

        /// <summary>
        /// Рекомендуемые действия с кодами ОКПД2 при проверке по постановлению
        /// </summary>
        /// <returns></returns>
        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
