/*
 * Tells whether a КодОкпд2 or KTRU code falls under this decree, based on data read from embedded
 * resources once in the constructor and kept in a private read-only property. Each CheckDecree
 * overload creates its own ПостановлениеCheckerCommonLogic without arguments and hands over the
 * data, code, moment and law, so nothing about a check is remembered afterwards. The obsolete
 * members build on CheckDecree or scan the revision list.
 */
using System;
using System.Linq;
using Costs.Decree.Models;
namespace Costs.Decree.Постановления.Постановление616пром
{
    public class Постановление616ИностранныеПромышленныеТовары : IПостановлениеChecker, IИменованноеПостановление
    {
        #region Поля

        public Guid Guid => Data.Guid;

        private DecreeInfoData Data { get; }

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => Data.УсловныйКод;

        public ЗаконEnum Закон => Data.Закон;

        #endregion

        #region Конструкторы

        public Постановление616ИностранныеПромышленныеТовары()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление616ПромEmbedded();
        }

        #endregion

        #region Методы

        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // FirstOrDefault gives null for an unknown Guid, and Map is then called on null; the
            // returned value in that case is Map's choice.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        #region устарел

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код,
            DateTime date,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The implicit DateTime-to-DateTimeOffset conversion applies the local offset to any
            // value whose Kind is not Utc.
            var checkResult = CheckDecree(код, date, закон);

            if (checkResult == null)
            {
                return false;
            }

            // A match whose revision has not yet started on the given date is discarded.
            if (date < checkResult.RevisionInfo.From)
            {
                return false;
            }

            // True only for an Included match type. A missing MatchedCode yields null through the
            // null-conditional chain, which is not equal to Included.
            return checkResult?.MatchedCode?.MatchType == CodeMatchTypeEnum.Included;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Any revision whose range contains the date counts. From is inclusive, To is
            // exclusive, and null means no bound. For example, From = D1 and To = D2 contains D1
            // but not D2. The law argument has no effect.
            return Data.РедакцииПостановлений.Any(x =>
                (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Relies on a non-empty revision list, since Last throws otherwise. It reads the From
            // of the last listed revision, falling back to the current UTC time when that From is
            // null.
            var value = Data.РедакцииПостановлений.Last().From;

            return value == null ? DateTime.UtcNow : value.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The comment lookup is tied to the current UTC moment.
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
            // A fresh checker is made for every call, with no comments processor supplied.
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
