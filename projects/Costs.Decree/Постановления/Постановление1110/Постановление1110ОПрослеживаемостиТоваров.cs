/*
 * Exposes one decree as a checker. Its data is read from an embedded resource once, in the
 * constructor, and every member afterwards reads that same data. The identity properties and the
 * info lookups map fields straight from the data. Both CheckDecree overloads hand the data, the
 * code and the moment to a new ПостановлениеCheckerCommonLogic. The obsolete members wrap these:
 * КодПодпадаетПодПостановление and GetComment go through the Okpd2 CheckDecree, while
 * IsCheckNeeded and GetДатаПоследнейРедакции scan the revision list directly.
 */
using System;

using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Interfaces;
using System.Linq;
// ReSharper disable once CheckNamespace

namespace Costs.Decree.Постановления.Постановление1110
{
    public class Постановление1110ОПрослеживаемостиТоваров : IПостановлениеChecker, IИменованноеПостановление
    {
        public Guid Guid => this.Data.Guid;

        public string ИмяПостановления => this.Data.ИмяПостановления;

        public КодПостановления УсловныйКод => this.Data.УсловныйКод;

        public ЗаконEnum Закон => this.Data.Закон;

        public DecreeInfo GetDecreeInfo()
        {
            return this.Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // If no revision has this guid, FirstOrDefault yields null, and Map is then called on
            // that null.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }

        public Постановление1110ОПрослеживаемостиТоваров()
        {
            this.Data = EmbeddedDataReaderПостановления.ReadПостановление1110Embedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(
            КодОкпд2 код,
            DateTime date,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime converts implicitly to the DateTimeOffset that CheckDecree takes.
            var result = this.CheckDecree(код, date, закон);
            if (result == null)
            {
                return false;
            }

            // A match is still rejected when the date is earlier than the start of the revision
            // the check reports.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A revision covers the date when the date falls in the half-open range From to To. A
            // missing From or To leaves that side open. For example, with From = D1 and To = D2,
            // the date D2 itself is not covered.
            return this.Data.РедакцииПостановлений.Any(
                x => (x.From <= date || x.From == null)
                     && (date < x.To || !x.To.HasValue));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last takes the final revision in list order and throws on an empty list. A null From
            // falls back to the current UTC time.
            var datetimeoffset = this.Data.РедакцииПостановлений.Last().From;
            if (datetimeoffset == null)
            {
                return DateTime.UtcNow;
            }

            // The .DateTime property drops the offset and keeps only the stored clock time.
            return datetimeoffset.Value.DateTime;
        }


        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The check runs as of the current UTC moment. An empty string means the check
            // returned no result.
            var result = this.CheckDecree(код, DateTime.UtcNow, закон);
            if (result == null)
            {
                return string.Empty;
            }

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        public DecreeCheckResult CheckDecree(
            КодОкпд2 code,
            DateTimeOffset at,
            ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // A new logic instance is built on each call and given this.Data.
            var result = new ПостановлениеCheckerCommonLogic().CheckDecree(this.Data, code, at, law);

            return result;
        }
    
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            var result = new ПостановлениеCheckerCommonLogic().CheckKtruDecree(this.Data, code, at, law);

            return result;
        }

        public РекомендацияПоПостановлению GetRecommendations()
        {
            return this.Data.РекомендацияПоПостановлению;
        }
    }
}
