/*
 * Decides whether a КодОкпд2 or KTRU code falls under this decree, using data loaded from embedded
 * resources at construction and held in a private read-only property. Each CheckDecree call builds
 * a new ПостановлениеCheckerCommonLogic with no arguments and passes it the data, code, moment and
 * law, so no checker state carries over between calls. The obsolete members either wrap
 * CheckDecree or read the revision list directly.
 */
using System;
using System.Linq;
using Costs.Decree.Models;
namespace Costs.Decree.Постановления.Постановление1236
{
    public class Постановление1236ОбУстановленииЗапретаНаДопускПО : IПостановлениеChecker, IИменованноеПостановление
    {
        #region Поля

        private DecreeInfoData Data { get; }

        public Guid Guid => Data.Guid;

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => Data.УсловныйКод;

        public ЗаконEnum Закон => Data.Закон;

        #endregion

        #region Конструкторы

        public Постановление1236ОбУстановленииЗапретаНаДопускПО()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление1236Embedded();
        }

        #endregion

        #region Методы

        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // If no revision carries this Guid, FirstOrDefault returns null and Map receives null;
            // what comes back then is decided by Map.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        #region устарел

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код,
            DateTime date,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime argument becomes a DateTimeOffset implicitly, taking the local offset
            // unless its Kind is Utc.
            var checkResult = CheckDecree(код, date, закон);

            if (checkResult == null)
            {
                return false;
            }

            // Rejects a match whose revision begins later than the requested date.
            if (date < checkResult.RevisionInfo.From)
            {
                return false;
            }

            // Counts only when the matched code's type is Included. A null MatchedCode makes the
            // null-conditional chain yield null, which compares unequal and gives false.
            return checkResult?.MatchedCode?.MatchType == CodeMatchTypeEnum.Included;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Looks for any revision whose half-open range [From, To) contains the date, with a
            // null bound treated as open. For example, From = D1 and To = D2 covers D1 but not D2.
            // The law argument is not consulted.
            return Data.РедакцииПостановлений.Any(x =>
                (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last requires at least one revision. The last entry in list order is used, and a
            // missing From is replaced with the current UTC time.
            var value = Data.РедакцииПостановлений.Last().From;

            return value == null ? DateTime.UtcNow : value.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The check always runs for the current UTC moment.
            var at = DateTime.UtcNow;
            var checkResult = CheckDecree(код, at, закон);

            return checkResult == null
                ? string.Empty
                : ФорматтерКомментариевПостановления.FormatMatchedComment(checkResult.MatchedComments);
        }

        #endregion

        #endregion

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at,
            ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Created with the parameterless constructor, so no custom comments processor takes
            // part in this check.
            var checker = new ПостановлениеCheckerCommonLogic();
            return checker.CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at,
            ЗаконEnum law = ЗаконEnum.НеУказан)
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
