/*
 * Checks OKPD2 and KTRU codes against one decree whose data is read from embedded data in the
 * constructor. It offers the same obsolete helpers as the group checkers but has no custom comment
 * processor. Each CheckDecree call builds a new ПостановлениеCheckerCommonLogic with its
 * parameterless constructor, so calls share only Data.
 */
using Costs.Decree.Models;
using System;
using System.Linq;

namespace Costs.Decree.Постановления.Постановление832
{
    /// <summary>
    /// Unlike the group checkers, it keeps no checker-logic field; Data is its only state.
    /// </summary>
    public class Постановление832ЕдаИзИностранныхГосударств: IПостановлениеChecker, IИменованноеПостановление
    {
        public Guid Guid { get { return Data.Guid; } }
        public string ИмяПостановления { get { return Data.ИмяПостановления; } }
        public КодПостановления УсловныйКод { get { return Data.УсловныйКод; } }
        public ЗаконEnum Закон { get { return Data.Закон; } }
        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // FirstOrDefault gives null for an unknown Guid, and that null goes to Map unchanged.
            return Data.РедакцииПостановлений.FirstOrDefault(x=>x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }
        
        public Постановление832ЕдаИзИностранныхГосударств()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление832Embedded();
        }
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var res = CheckDecree(код, date, закон);
            if (res == null)
            {
                return false;
            }
            // A revision starting after the requested date makes the answer false whatever
            // UnderDecree says.
            if (res.RevisionInfo.From != null && date<res.RevisionInfo.From)
            {
                return false;
            }
            return res.UnderDecree;
        }
        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A revision counts when date is in [From, To), with null bounds unbounded.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date)
                                                      && (x.To == null || date < x.To));
        }
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Takes the start of the last revision in stored order; an empty list makes Last()
            // throw.
            var date = Data.РедакцииПостановлений.Last().From;
            if (date == null)
            {
                return DateTime.UtcNow;
            }
            return date.Value.DateTime;
        }
        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Evaluated at the current UTC moment.
            var at = DateTime.UtcNow;
            var res = CheckDecree(код, at, закон);
            if (res == null)
            {
                return String.Empty;
            }
            return ФорматтерКомментариевПостановления.FormatMatchedComment(res.MatchedComments);
        }
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // A new logic object is built per call without custom processors, so only comments
            // handled by the shared logic itself can appear in the result.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }

        /// <summary>
        /// Returns the recommendation stored in the embedded data, with no check against any code.
        /// </summary>
        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
