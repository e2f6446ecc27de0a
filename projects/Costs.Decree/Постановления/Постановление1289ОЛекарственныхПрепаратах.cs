/*
 * Checks OKPD2 and KTRU codes against the embedded decree 1289 data by handing that data to the
 * shared checker logic, and exposes the data's identity fields and recommendations. The KTRU check
 * differs from the plain one: a code carrying any NKMI classifier still gets a result, but that
 * result is stripped of its match. The obsolete members wrap CheckDecree with a DateTime or the
 * current UTC time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления
{
    /// <summary>
    /// Класс, содержащий данные для проверки кодов ОКПД2 на подпадание в Постановление 1289
    /// </summary>
    public class Постановление1289ОЛекарственныхПрепаратах: IПостановлениеChecker, IИменованноеПостановление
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
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get;  }

        public Постановление1289ОЛекарственныхПрепаратах()
        {
            // Data is read once here and the property has no setter, so every check on this
            // instance uses the same loaded data.
            Data = EmbeddedDataReaderПостановления.ReadПостановление1289Embedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = CheckDecree(код, date, закон);
            if (result == null)
                return false;
            
            // A result whose revision starts after the date counts as not falling under the
            // decree, even if UnderDecree is set.
            if (date < result.RevisionInfo.From)
                return false;

            return result.UnderDecree;
        }
        
        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A revision is active when From is absent or not later than the date, and To is
            // absent or later than it. To is exclusive, so a date equal to To gives false.
            return Data.РедакцииПостановлений
                .Any(x =>
                (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }
        
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            return Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var checkResult = CheckDecree(код, DateTime.UtcNow, закон);
            if (checkResult == null)
                return string.Empty;
            return ФорматтерКомментариевПостановления.FormatMatchedComment(checkResult.MatchedComments);
        }
        
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Computed before the check. One NKMI-typed classifier among any number of others is
            // enough.
            var hasNkmiClassifier = code.Classifiers.Any(x => x.Type == DecreeKtruClassifierCodeType.Nkmi);
            var result = new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
            if (result == null)
                return null;
            
            // для НКМИ кодов этот пункт Постановления не должен применяться
            if (hasNkmiClassifier)
            {
                // The decree flag is cleared and both lists are set to empty lists rather than
                // null, so callers can still enumerate them.
                result.UnderDecree = false;
                result.MatchedCodes = new List<MatchedCode>();
                result.MatchedComments = new List<MatchedComment>();
            }

            return result;
        }

        public РекомендацияПоПостановлению GetRecommendations() =>
            Data.РекомендацияПоПостановлению;
    }
}
