/*
 * Checks OKPD2 and KTRU codes against the decree data set read by
 * ReadПостановление1236MayBeCodeEmbedded. The constructor loads that set once into a private
 * read-only property. Every CheckDecree call creates a new ПостановлениеCheckerCommonLogic without
 * arguments and forwards the data, code, moment and law to it, so calls share no checker state.
 * The obsolete members are built on CheckDecree or on the revision list, and their results come
 * only from this data set.
 */
using System;
using System.Linq;
using Costs.Decree.Models;
namespace Costs.Decree.Постановления.Постановление1236
{
    public class Постановление1236ОбУстановленииЗапретаНаДопускПОMayBeCode : IПостановлениеChecker,
        IИменованноеПостановление
    {
        #region Поля

        public Guid Guid => Data.Guid;

        private DecreeInfoData Data { get; }

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => Data.УсловныйКод;

        public ЗаконEnum Закон => Data.Закон;

        #endregion

        #region Конструкторы

        public Постановление1236ОбУстановленииЗапретаНаДопускПОMayBeCode()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление1236MayBeCodeEmbedded();
        }

        #endregion

        #region Методы

        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // A Guid that matches no revision makes FirstOrDefault return null, which is then
            // passed to Map; the outcome for that case depends on Map.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        #region устарел

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код,
            DateTime date,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Passing a DateTime where a DateTimeOffset is expected converts it implicitly,
            // applying the local offset to Local or Unspecified values.
            var checkResult = CheckDecree(код, date, закон);

            if (checkResult == null)
            {
                return false;
            }

            // A revision that starts after the asked-for date cannot make the code fall under the
            // decree.
            if (date < checkResult.RevisionInfo.From)
            {
                return false;
            }

            // Only an Included match type returns true. If MatchedCode is null, the
            // null-conditional chain gives null, and the comparison is false.
            return checkResult?.MatchedCode?.MatchType == CodeMatchTypeEnum.Included;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A revision applies when From ≤ date < To, and a null From or To leaves that side
            // unbounded. For example, From = D1 and To = D2 includes D1 and excludes D2. The law
            // argument is ignored.
            return Data.РедакцииПостановлений.Any(x =>
                (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last throws on an empty revision list, so at least one revision is needed. The From
            // of the final entry is used, or the current UTC time when it is null.
            var value = Data.РедакцииПостановлений.Last().From;

            return value == null ? DateTime.UtcNow : value.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Uses the current UTC moment as the check date.
            var at = DateTime.UtcNow;
            var checkResult = CheckDecree(код, at, закон);

            return checkResult == null
                ? string.Empty
                : ФорматтерКомментариевПостановления.FormatMatchedComment(checkResult.MatchedComments);
        }

        #endregion

        #endregion

        #region Copied

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at,
            ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // The checker is new for each call and constructed without a comments processor.
            var checker = new ПостановлениеCheckerCommonLogic();
            return checker.CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at,
            ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            var checker = new ПостановлениеCheckerCommonLogic();
            return checker.CheckKtruDecree(Data, code, at, law);
        }

        #endregion

        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
