/*
 * Checks OKPD2 and KTRU codes against decree data read from embedded resources in the constructor
 * and exposed through the public Data property. Both CheckDecree overloads create a new
 * ПостановлениеCheckerCommonLogic per call. The KTRU overload also post-processes the result: if
 * the KTRU code appears in the custom comment tagged "П617_Мыло", that comment's text is appended
 * to the result's short description. The obsolete members wrap CheckDecree or read the revision
 * list.
 */
using System;
using System.Linq;
using Costs.Decree.Models;
namespace Costs.Decree.Постановления.Постановление617
{
    public class Постановление617 : IПостановлениеChecker, IИменованноеПостановление
    {
        #region Поля

        public Guid Guid => Data.Guid;

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => Data.УсловныйКод;

        public DecreeInfoData Data { get; }

        public ЗаконEnum Закон => Data.Закон;

        #endregion

        #region Конструкторы

        public Постановление617()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление617Embedded();
        }

        #endregion

        #region Методы

        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // No revision with this Guid means FirstOrDefault returns null and Map is applied to
            // null, so Map decides the result for that case.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        #region устарел

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код,
            DateTime date,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime is converted implicitly to DateTimeOffset, which uses the local offset
            // unless Kind is Utc.
            var checkResult = CheckDecree(код, date, закон);

            if (checkResult == null)
            {
                return false;
            }

            // Ignores a match from a revision that begins after the given date.
            if (date < checkResult.RevisionInfo.From)
            {
                return false;
            }

            // Returns true only when the match type is Included. A null MatchedCode leads the
            // null-conditional chain to null, and the comparison is false.
            return checkResult?.MatchedCode?.MatchType == CodeMatchTypeEnum.Included;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Checks whether the date lies in some revision's half-open range [From, To), where a
            // null bound is open. For example, From = D1 and To = D2 holds D1 but not D2. The law
            // argument is unused in the test.
            return Data.РедакцииПостановлений.Any(x =>
                (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last needs a non-empty list. The final revision's From is returned, or the current
            // UTC time if From is null.
            var value = Data.РедакцииПостановлений.Last().From;

            return value == null ? DateTime.UtcNow : value.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The lookup always uses the current UTC moment.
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
            var checker = new ПостановлениеCheckerCommonLogic();
            return checker.CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at,
            ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            var checker = new ПостановлениеCheckerCommonLogic();
            // A null result means the code did not produce a check result, and it is passed back
            // unchanged before any comment lookup.
            var result = checker.CheckKtruDecree(Data, code, at, law);
            if (result == null)
                return null;

            // First throws when no Custom comment has CustomType "П617_Мыло", so the embedded data
            // must contain exactly such an entry for this overload to succeed on a non-null
            // result.
            var comment = Data.Comments.First(x =>
                (x.Type == DecreeCodeCommentType.Custom) && (x.CustomType == "П617_Мыло"));

            // The KTRU code must equal one of the comment's codes exactly; no prefix or partial
            // matching is done here.
            if (comment.Codes.Any(x => x.Code == code.KtruCode))
            {
                // The comment text is appended with no separator added, directly after the
                // existing short description on the result's DecreeInfo.
                result.DecreeInfo.КороткоеОписание += comment.Text;
            }

            return result;
        }

        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
