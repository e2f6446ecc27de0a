/*
 * Tests OKPD2 codes and KTRU descriptions against one order, whose data is read from embedded data
 * in the constructor and kept in Data. Each CheckDecree call passes Data to a new
 * ПостановлениеCheckerCommonLogic, so results depend only on the arguments and that data. The
 * obsolete members turn a check into a date-checked yes/no answer or into comments formatted at
 * the current UTC time. They also read the revision list to test coverage of a date and to get the
 * last start date.
 */
using System;
using System.Linq;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления
{
    public class Распоряжение737ЗапретАвансовыхПлатежей : IПостановлениеChecker, IИменованноеПостановление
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
            // With no revision holding this Guid, FirstOrDefault yields null and Map receives it.
            DecreeRevisionInfoData data = Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid);
            return data.Map();
        }
        
        public DecreeInfoData Data { get; }

        public Распоряжение737ЗапретАвансовыхПлатежей()
        {
            // A fresh embedded read happens for every instance; Data stays fixed afterwards.
            Data = EmbeddedDataReaderПостановления.ReadПостановление737Embedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            DecreeCheckResult result = CheckDecree(код, date, закон);
            if (result == null)
            {
                return false;
            }

            // A null From makes this comparison false, so UnderDecree alone decides.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A date is covered when From <= date < To, with a null bound open on that side.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last throws on an empty revision list; a null start gives the current UTC time.
            DateTimeOffset? date = Data.РедакцииПостановлений.Last().From;
            return date == null ? DateTime.UtcNow : date.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Matched comments are taken as of now, in UTC.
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
            // A new common-logic object is used per call; a null result reads as not under the
            // decree above.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }
        
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }
        
        public РекомендацияПоПостановлению GetRecommendations()
        {
            // Returns the recommendation from the loaded data.
            return Data.РекомендацияПоПостановлению;
        }
    }
}
