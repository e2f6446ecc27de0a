/*
 * Wraps a single decree whose data is loaded from an embedded resource in the constructor. It
 * answers checks by delegating the Okpd2 and KTRU cases to ПостановлениеCheckerCommonLogic with
 * that data. The name, code, law and info members are read-through views of the same data object.
 * The obsolete helpers are built on top of these: the match test and the comment text call the
 * Okpd2 CheckDecree, and the coverage test and the last-revision date read the revision list.
 */
using System;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Interfaces;

// ReSharper disable once CheckNamespace
namespace Costs.Decree.Постановления.Постановление1119
{
    public class Постановление1316ГосВуз : IПостановлениеChecker, IИменованноеПостановление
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
            // When the guid matches no revision, the value passed to Map is null.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }

        public Постановление1316ГосВуз()
        {
            this.Data = EmbeddedDataReaderПостановления.ReadПостановление1316ГосВузEmbedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The caller's DateTime becomes a DateTimeOffset through the language's implicit
            // conversion.
            var result = this.CheckDecree(код, date, закон);
            if (result == null)
            {
                return false;
            }

            // The code counts as matched only when the date is not before the From of the returned
            // revision.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The test is true when any revision's From ≤ date < To holds, and a null bound counts
            // as unbounded. For example, with one revision running from D1 and no To, every date
            // from D1 onward passes.
            return this.Data.РедакцииПостановлений.Any(
                x => (x.From <= date || x.From == null)
                     && (date < x.To || !x.To.HasValue));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // The result depends on list order, because it reads the last element's From. An empty
            // list makes Last throw.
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
            // The time is taken once, so the whole check uses a single UTC instant.
            var at = DateTime.UtcNow;
            var result = this.CheckDecree(код, at, закон);
            if (result == null)
            {
                // A null result becomes an empty comment rather than an exception.
                return string.Empty;
            }

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // The shared logic gets this.Data, so all checks read the data loaded in the
            // constructor.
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
