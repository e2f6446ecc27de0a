/*
 * Decides whether a КодОкпд2 or KTRU code falls under one decree list. It uses decree data that
 * the constructor reads once from embedded resources. Both CheckDecree overloads hand that data,
 * the code, the moment and the law to one ПостановлениеCheckerCommonLogic, which is built with a
 * custom comments processor and kept for the object's lifetime. The obsolete members are thin
 * wrappers over CheckDecree or over the revision list in Data.
 */
using System;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor;
namespace Costs.Decree.Постановления.Постановление102
{
    public class Постановление102Перечень2 : IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Built once in the constructor with the custom comments processor, then reused by every
        /// check, so the OKPD2 and KTRU overloads share the same comment handling.
        /// </summary>
        private ПостановлениеCheckerCommonLogic checkerLogic;
        public Guid Guid => Data.Guid;

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => Data.УсловныйКод;

        public ЗаконEnum Закон => Data.Закон;

        #region Методы

        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // When no revision has the given Guid, FirstOrDefault yields null and Map is called on
            // null, so the result in that case is whatever Map returns for null.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }

        #endregion

        #region Конструкторы

        public Постановление102Перечень2()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление102_Перечень2Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new П102ПроверкаКлассификационныхПризнаковИНаименованияCommentsProcessor());
        }

        #endregion

        #region устарел

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код,
            DateTime date,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime converts implicitly to DateTimeOffset, so a Local or Unspecified value
            // is given the machine's local offset before the check.
            var checkResult = CheckDecree(код, date, закон);

            if (checkResult == null)
            {
                return false;
            }

            // A match that comes from a revision starting after the requested date is not counted.
            if (date < checkResult.RevisionInfo.From)
            {
                return false;
            }

            // The answer here is the checker's UnderDecree flag, not a test of the matched code's
            // type.
            return checkResult.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // True when some revision covers the date with a half-open range: From is inclusive,
            // To is exclusive, and a null bound means that side is open. For example, a revision
            // with From = D1 and To = D2 covers D1 and every date before D2, but not D2 itself.
            // The law argument plays no part.
            return Data.РедакцииПостановлений.Any(x =>
                (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Takes From of the last revision in list order, so the list must not be empty because
            // Last throws on an empty list. A null From falls back to the current UTC time.
            var value = Data.РедакцииПостановлений.Last().From;

            return value == null ? DateTime.UtcNow : value.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Comments are resolved for the current UTC moment; the caller cannot choose the date.
            var at = DateTime.UtcNow;
            var checkResult = CheckDecree(код, at, закон);

            return checkResult == null
                ? string.Empty
                : ФорматтерКомментариевПостановления.FormatMatchedComment(checkResult.MatchedComments);
        }

        #endregion

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at,
            ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Every call goes through the shared checkerLogic, so its comments processor shapes
            // MatchedComments in the result.
            return checkerLogic.CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at,
            ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return checkerLogic.CheckKtruDecree(Data, code, at, law);
        }

        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
