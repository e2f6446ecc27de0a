/*
 * Checks OKPD2 and KTRU codes against the embedded decree 878 data through the shared checker
 * logic, with NKMI classifiers passed to it unchanged. Two extra methods take an OKPD2 code plus a
 * list of NKMI codes, find the nearest existing code in the ОКПД2_КПЕС2008 directory, wrap both
 * into a DecreeKtru and run the KTRU check. One returns whether the result is under the decree at
 * a given date; the other returns the raw texts of matched comments at the current UTC time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления
{
    /// <summary>
    /// Класс, содержащий данные для проверки кодов ОКПД2 на подпадание в Постановление 878
    /// </summary>
    public class Постановление878ОСтимулированииРадио : IПостановлениеChecker, IИменованноеПостановление, IПостановлениеСУчетомНКМИ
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

        public Постановление878ОСтимулированииРадио()
        {
            // Loaded once per instance; all checks below read this same data.
            Data = EmbeddedDataReaderПостановления.ReadПостановление878Embedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = CheckDecree(код, date, закон);
            if (result == null)
                return false;

            if (date < result.RevisionInfo.From)
                return false;

            return result.UnderDecree;
        }
        
        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            return Data.РедакцииПостановлений
                .Any(x =>
                (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }
        
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Takes the last revision in list order. If its From is missing, the current UTC time
            // is returned, and an empty list makes Last throw.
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
            // A new common-logic instance is created per call; this class keeps no checker state
            // of its own.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // No NKMI-specific filtering happens here, so a code with NKMI classifiers keeps
            // whatever the common logic returns.
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }

        public bool КодПодпадаетПодПостановлениеСУчетомНКМИ(
            КодОкпд2 кодОкпд,
            List<string> кодыНКМИ,
            DateTime date,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A null NKMI list is treated as empty, which yields a DecreeKtru with no classifiers.
            var kmi = кодыНКМИ ?? new List<string>(0);

            var nearestOkpdDict = ПостановлениеCheckerCommonLogic.GetСправочник(Models.Okpd2DictionaryType.ОКПД2_КПЕС2008);
            // The nearest existing directory code is searched for here; the original code is still
            // stored in OriginalCode next to it.
            var nearestOkpdCode = АлгоритмПоискаБлижайшегоСуществующегоКодаОКПД2.FindNearest(nearestOkpdDict, кодОкпд);
            
            var ktruCode = new DecreeKtru
            {
                Classifiers = kmi.Select(x => new DecreeKtruClassifierCode
                {
                    Code = x,
                    Type = DecreeKtruClassifierCodeType.Nkmi
                }).ToArray(),
                OriginalCode = кодОкпд,
                NearestCode = new КодОкпд2(nearestOkpdCode.Код)
            };

            // Checks against the given date.
            return CheckDecree(ktruCode, date, закон)?.UnderDecree == true;
        }

        public List<string> GetCommentsСУчетомНКМИ(
            КодОкпд2 код,
            List<string> nkmis,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var kmi = nkmis ?? new List<string>(0);

            var nearestOkpdDict = ПостановлениеCheckerCommonLogic.GetСправочник(Models.Okpd2DictionaryType.ОКПД2_КПЕС2008);
            var nearestOkpdCode = АлгоритмПоискаБлижайшегоСуществующегоКодаОКПД2.FindNearest(nearestOkpdDict, код);
            
            var ktruCode = new DecreeKtru
            {
                Classifiers = kmi.Select(x => new DecreeKtruClassifierCode
                {
                    Code = x,
                    Type = DecreeKtruClassifierCodeType.Nkmi
                }).ToArray(),
                OriginalCode = код,
                NearestCode = new КодОкпд2(nearestOkpdCode.Код)
            };

            // Unlike the boolean sibling, which takes a date, comments are always taken for the
            // revision valid at the current UTC time.
            var checkResult = CheckDecree(ktruCode, DateTime.UtcNow, закон);
            if (checkResult == null)
                return new List<string>();
            // Comment texts are returned one per match and unformatted, whereas GetComment passes
            // them through the comment formatter.
            return checkResult.MatchedComments.Select(x => x.Comment.Text).ToList();
        }
        
        public РекомендацияПоПостановлению GetRecommendations() =>
            Data.РекомендацияПоПостановлению;
    }
}
