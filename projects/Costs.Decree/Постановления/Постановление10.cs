/*
 * Defines the code wrappers and result types used when matching codes against a decree, and a
 * helper that turns percent-bearing decree items into grouped comment lines. Постановление10 reads
 * its decree data from embedded data in its constructor and keeps it in Data, which every identity
 * property and check reads. CheckDecree hands Data to a fresh ПостановлениеCheckerCommonLogic, and
 * the Obsolete members wrap CheckDecree or scan the revision list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Decree.KtruService;
using Costs.Decree.Models;
using Newtonsoft.Json;

namespace Costs.Decree.Постановления
{
    public class КодОкпд2
    {
        public string Код { get; private set; }

        public КодОкпд2(string код)
        {
            Код = код;
        }

        /// <summary>
        /// Lets a КодОкпд2 stand where a string is expected. The argument must not be null, because
        /// its Код is read directly.
        /// </summary>
        public static implicit operator string(КодОкпд2 d)
        {
            return d.Код;
        }
    }

    public class КодОкпд2ИлиКтру
    {
        public string Код { get; private set; } = null!;
    }

    public class КодСДиапазономДат
    {
        public КодОкпд2 Код { get; set; } = null!;
        public DateTimeOffset? ДатаНачалаДействия { get; set; }
        public DateTimeOffset? ДатаОкончанияДействия { get; set; }
    }

    public class РезультатПроверкиКодаНаПостановление
    {
        public bool ПопадаетПодПостановление { get; set; }
        public КодСДиапазономДат Код { get; set; } = null!;
        public List<string> КомментарииККоду { get; internal set; } = null!;
    }

    public class ЭлементПостановленияСПроцентами
    {
        public string Код { get; }
        public string Наименование { get; }
        public decimal Процент { get; }
        public IReadOnlyList<string>? КодыНкми { get; set; }

        public ЭлементПостановленияСПроцентами(string код, string наименование, decimal процент, IReadOnlyList<string>? кодыНкми = null)
        {
            Код = код;
            Наименование = наименование;
            Процент = процент;
            КодыНкми = кодыНкми;
        }

        public static string GetCommentForList(List<ЭлементПостановленияСПроцентами> списокЭлементов)
        {
            return ФорматтерКомментариевПостановления.Format(GetComments(списокЭлементов));
        }

        /// <summary>
        /// Builds one line per distinct percent, in ascending order, listing names in input order.
        /// When more than one percent occurs, a summary line of all percents comes first. For
        /// example, A and B at 15 and C at 20 give "15%; 20%", "15% - A; B", "20% - C". A single
        /// percent gives only its own line, and an empty list gives none.
        /// </summary>
        public static List<string> GetComments(List<ЭлементПостановленияСПроцентами> списокЭлементов)
        {
            var comments = new List<string>();

            var grouped = списокЭлементов.GroupBy(x => x.Процент);

            if (grouped.Count() > 1)
            {
                // The 0.# format keeps at most one decimal, so 12.55 prints as 12.6 and 15 as 15,
                // using the current culture's separator.
                comments.Add(String.Join("; ",
                    grouped.Select(x => x.Key).OrderBy(x => x).Select(x => $"{x:0.#}%")));
            }


            foreach (var group in grouped.OrderBy(x => x.Key))
            {
                comments.Add($"{group.Key:0.#}% - {String.Join("; ", group.Select(x => x.Наименование))}");
            }

            return comments;
        }
    }

    public class Постановление10 : IПостановлениеChecker, IИменованноеПостановление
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
            // First throws when no revision has the given guid.
            return Data.РедакцииПостановлений.First(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }

        public Постановление10()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление10Embedded();
        }
        
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime converts implicitly to DateTimeOffset. The result is false when no
            // result comes back or when date falls before the matched revision's start.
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
            // A revision counts when its start is unset or not after date, and its end is unset or
            // strictly after date, so the end bound is exclusive.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date) && (x.To == null || x.To > date));
        }
        
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Uses the last revision in list order, so the list must be non-empty, since Last
            // throws otherwise. An unset start yields the current UTC time.
            var dt = Data.РедакцииПостановлений.Last().From;
            return dt == null ? DateTime.UtcNow : dt.Value.DateTime;
        }

        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var at = DateTime.UtcNow;
            var result = CheckDecree(код, at, закон);
            if (result == null)
                return String.Empty;

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        public DecreeCheckResult? CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Creates a new common-logic instance per call and passes Data, so the same matching
            // rules serve each decree class here.
            return new ПостановлениеCheckerCommonLogic().CheckDecree(Data, code, at, law);
        }

        public DecreeKtruCheckResult? CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return new ПостановлениеCheckerCommonLogic().CheckKtruDecree(Data, code, at, law);
        }

        public РекомендацияПоПостановлению? GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
