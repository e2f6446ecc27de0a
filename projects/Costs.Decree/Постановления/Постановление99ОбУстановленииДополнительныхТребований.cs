/*
 * Answers whether an OKPD2 code or a KTRU description falls under one decree, whose data is read
 * from embedded data in the constructor. Every check goes to a new ПостановлениеCheckerCommonLogic
 * together with Data, so the instance keeps no other state. The obsolete members build on
 * CheckDecree, adding either a revision start-date test or a lookup of matched comments at the
 * current UTC time. Two of them read the revision list directly.
 */
using System;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления;

namespace Costs.Decree.Постановления
{
    public class Постановление99ОбУстановленииДополнительныхТребований : IПостановлениеChecker, IИменованноеПостановление
    {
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
            // When no revision has this Guid, FirstOrDefault gives null, and that null is what Map
            // receives.
            DecreeRevisionInfoData data = Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid);
            return data.Map();
        }

        public DecreeInfoData Data { get; }

        public Постановление99ОбУстановленииДополнительныхТребований()
        {
            // Data is assigned only here, by a fresh read on every construction.
            Data = EmbeddedDataReaderПостановления.ReadПостановление99Embedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            DecreeCheckResult result = CheckDecree(код, date, закон);
            if (result == null)
            {
                return false;
            }

            // If the matched revision's From is null, this comparison is false and the result of
            // the check decides.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // For each revision, a null From or To leaves that side open, and To itself is
            // excluded.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last throws when the revision list is empty; a null start falls back to the current
            // UTC time.
            DateTimeOffset? date = Data.РедакцииПостановлений.Last().From;
            return date == null ? DateTime.UtcNow : date.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The check uses the current UTC time, not a supplied date.
            DateTime date = DateTime.UtcNow;
            DecreeCheckResult result = CheckDecree(код, date, закон);
            if (result == null)
            {
                return string.Empty;
            }

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Null from the common logic is read by the callers above as not under the decree.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }
        
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }
        
        public РекомендацияПоПостановлению GetRecommendations()
        {
            // Returns the recommendation stored in Data.
            return Data.РекомендацияПоПостановлению;
        }
    }
}
