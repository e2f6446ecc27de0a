/*
 * Answers whether an OKPD2 code, optionally together with NKMI codes, falls under one decree. The
 * decree's data, revisions and recommendations are read from embedded data when the class is
 * constructed. Each check passes that data to a new ПостановлениеCheckerCommonLogic, so the
 * instance keeps no state besides Data. The obsolete members wrap CheckDecree, either at the
 * current UTC time or with an added revision start-date test. The NKMI members first find the
 * nearest existing code in the КПЕС2008 directory and then take the KTRU check path.
 */
using System;
using System.Linq;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления
{
    public class Постановление927 : IПостановлениеChecker, IИменованноеПостановление, IПостановлениеСУчетомНКМИ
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
            // FirstOrDefault gives null when no revision carries this Guid, and that value is
            // passed to Map as it is.
            DecreeRevisionInfoData data = Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid);
            return data.Map();
        }
        
        public DecreeInfoData Data { get; }

        public Постановление927()
        {
            // Each new instance calls the embedded reader again; Data is set only here.
            Data = EmbeddedDataReaderПостановления.ReadПостановление927Embedded();
        }

        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            DecreeCheckResult result = CheckDecree(код, date, закон);
            if (result == null)
            {
                return false;
            }

            // The DateTime converts implicitly to DateTimeOffset. A revision whose From is null
            // makes this lifted comparison false, so only a known start later than the date
            // rejects the code.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            return result.UnderDecree;
        }

        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A revision is in force over the half-open range [From, To), and a null bound leaves
            // that side open. For example, with From 2020-01-01 and To 2021-01-01, the date
            // 2021-01-01 gives false.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date) && (x.To == null || date < x.To));
        }

        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last throws InvalidOperationException when there are no revisions. A null start
            // gives the current UTC time; otherwise the clock time of the offset value is
            // returned, without its offset.
            DateTimeOffset? date = Data.РедакцииПостановлений.Last().From;
            return date == null ? DateTime.UtcNow : date.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Comments are taken for the revision in force now, in UTC.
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
            // A fresh common-logic object is used per call; callers in this class treat a null
            // result as not under the decree.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }
        
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }

        public bool КодПодпадаетПодПостановлениеСУчетомНКМИ(
            КодОкпд2 кодОкпд,
            System.Collections.Generic.List<string> кодыНКМИ,
            DateTime date,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A null NKMI list is read as no NKMI codes, which gives an empty Classifiers array.
            var кодыНКМИNotNull = кодыНКМИ ?? new System.Collections.Generic.List<string>();
            // The check is made as of the supplied date.
            var at = date;
            // The string form of the code is matched to the nearest code that exists in the
            // КПЕС2008 directory; the supplied code and the nearest code both go to the check.
            var nearestCodeString = АлгоритмПоискаБлижайшегоСуществующегоКодаОКПД2.FindNearest(ПостановлениеCheckerCommonLogic.GetСправочник(Okpd2DictionaryType.ОКПД2_КПЕС2008), (string)кодОкпд)
                .Код;
            var code = new DecreeKtru()
            {
                Classifiers = кодыНКМИNotNull.Select(
                    x => new DecreeKtruClassifierCode()
                    {
                        Code = x,
                        Type = DecreeKtruClassifierCodeType.Nkmi
                    }).ToArray(),
                OriginalCode = кодОкпд,
                NearestCode = new КодОкпд2(nearestCodeString)
            };

            // The DateTime converts implicitly to DateTimeOffset, so its Kind decides the offset:
            // UTC gives zero, Local or Unspecified gives the local offset.
            DecreeKtruCheckResult result = CheckDecree(code, at, закон);
            // No revision in force at the date gives a null result: the code is not under the decree.
            return result?.UnderDecree == true;
        }
        
        public System.Collections.Generic.List<string> GetCommentsСУчетомНКМИ(
            КодОкпд2 код,
            System.Collections.Generic.List<string> nkmis,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var кодыНКМИNotNull = nkmis ?? new System.Collections.Generic.List<string>();
            var at = DateTime.UtcNow;
            // The request is built the same way as in the method above, but for the current UTC
            // time.
            var nearestCodeString = АлгоритмПоискаБлижайшегоСуществующегоКодаОКПД2.FindNearest(ПостановлениеCheckerCommonLogic.GetСправочник(Okpd2DictionaryType.ОКПД2_КПЕС2008), (string)код)
                .Код;
            var code = new DecreeKtru()
            {
                Classifiers = кодыНКМИNotNull.Select(
                    x => new DecreeKtruClassifierCode()
                    {
                        Code = x,
                        Type = DecreeKtruClassifierCodeType.Nkmi
                    }).ToArray(),
                OriginalCode = код,
                NearestCode = new КодОкпд2(nearestCodeString)
            };

            DecreeKtruCheckResult result = CheckDecree(code, at, закон);
            if (result == null) 
            {
                return new System.Collections.Generic.List<string>();
            }

            // One text per matched comment, in the order the check returns them.
            return result.MatchedComments.Select(x => x.Comment.Text).ToList();
        }

        public РекомендацияПоПостановлению GetRecommendations()
        {
            // Returns the recommendation held in the loaded data.
            return Data.РекомендацияПоПостановлению;
        }
    }
}
