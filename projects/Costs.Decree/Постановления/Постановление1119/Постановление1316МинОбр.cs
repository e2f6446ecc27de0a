/*
 * Checks codes against one decree whose data is read from an embedded resource when the object is
 * constructed. The identity and info members map that data directly. CheckDecree sends Okpd2 and
 * KTRU codes, with a moment and a law, to a new ПостановлениеCheckerCommonLogic. The obsolete
 * methods reuse this path: КодПодпадаетПодПостановление and GetComment call CheckDecree, while
 * IsCheckNeeded and GetДатаПоследнейРедакции work on the revision list alone.
 */
using System;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Interfaces;
using System.Linq;
// ReSharper disable once CheckNamespace

namespace Costs.Decree.Постановления.Постановление1119
{
    public class Постановление1316МинОбр : IПостановлениеChecker, IИменованноеПостановление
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
            // A guid not present among the revisions makes FirstOrDefault return null, which is
            // then passed on to Map.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }


        public DecreeInfoData Data { get; }

        public Постановление1316МинОбр()
        {
            this.Data = EmbeddedDataReaderПостановления.ReadПостановление1316МинОбрEmbedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The date is passed as a DateTimeOffset through implicit conversion.
            var result = this.CheckDecree(код, date, закон);
            if (result == null)
            {
                return false;
            }

            // A positive check is overridden to false when the date falls before the start of the
            // reported revision.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The From bound is inclusive and the To bound is exclusive, and a null on either side
            // is unbounded. For example, a revision ending at D2 does not cover D2.
            return this.Data.РедакцииПостановлений.Any(
                x => (x.From <= date || x.From == null)
                     && (date < x.To || !x.To.HasValue));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Only the last revision in list order is used. Last throws on an empty list, and a
            // null From yields the current UTC time.
            var datetimeoffset = this.Data.РедакцииПостановлений.Last().From;
            if (datetimeoffset == null)
            {
                return DateTime.UtcNow;
            }

            return datetimeoffset.Value.DateTime;
        }


        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The current UTC time is captured once and used for the check.
            var at = DateTime.UtcNow;
            var result = this.CheckDecree(код, at, закон);
            if (result == null)
            {
                return string.Empty;
            }

            // This formats the comments of the matched rules into a single string.
            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Each call gets a fresh logic instance that works on this.Data.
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
