/*
 * Orders a contract's performance-information records and picks the record a new document should
 * use. The comparer puts saved records first, ordered by send time, and then unsaved ones by stage
 * ordinal or creation time. GetИИForNewDocument uses that order to find the records after the last
 * sent one and reuses the latest of them. Otherwise it creates a new record through CreateNewИИ.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
    public class ИнформацияОбИсполненииComparer : IComparer<ИнформацияОбИсполнении>
    {
        private const int rightGreater = -1;
        private const int leftGreater = 1;
        private const int leftEqualsRight = 0;

        public int Compare(ИнформацияОбИсполнении x, ИнформацияОбИсполнении y)
        {
            // The comparer throws on null items, so the collection passed to OrderИиs must not
            // contain null.
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                throw new System.InvalidOperationException();

            if (ReferenceEquals(x, y))
                return 0;

            // Saved records (Id not 0) sort before unsaved ones.
            if (x.Id == 0 && y.Id != 0)
                return 1;
            if (x.Id != 0 && y.Id == 0)
                return -1;

            if (x.Id == 0)
            {
                // Unsaved records of the same stage that both have ordinal numbers compare by
                // ordinal. Otherwise, or when the ordinals tie, they compare by creation time.
                if (x.НомерИсполненияВРамкахЭтапа.HasValue && y.НомерИсполненияВРамкахЭтапа.HasValue && x.IsSameЭтап(y))
                {
                    var result = x.НомерИсполненияВРамкахЭтапа.Value.CompareTo(y.НомерИсполненияВРамкахЭтапа.Value);
                    if (result != 0)
                        return result;
                }

                return x.ВремяСозданияTransientObject.CompareTo(y.ВремяСозданияTransientObject);
            }

            var compareResult = ВремяОтправки(x).CompareTo(ВремяОтправки(y));
            return compareResult != 0 ? compareResult : x.Id.CompareTo(y.Id);
        }

        private System.DateTime ВремяОтправки(ИнформацияОбИсполнении x)
        {
            // Publication date wins over queue time. A record with neither gets DateTime.MaxValue,
            // which puts it after every sent saved record.
            return (x.ДатаПубликацииСведений ?? x.ВремяПостановкиВОчередьUtc) ?? System.DateTime.MaxValue;
        }
    }
        
    public static class ИнформацияОбИсполненииCreator
    {
        public static ИнформацияОбИсполнении GetИИForNewDocument(Контракт контракт, out bool isnew)
        {
            var иis = контракт.ИнформацияОбИсполнении;
            if (!иis.Any())
            {
                isnew = true;
                return CreateNewИИ(контракт);
            }

            // Example: the order is A (published), B (saved, unsent), T (unsaved). The last sent
            // record is A, so B and T remain, and T is returned with isnew false. If nothing was
            // sent, the whole list remains.
            ИнформацияОбИсполнении последнийОтправленныйИи = OrderИиs(иis.Where(x => x.ВремяПостановкиВОчередьUtc.HasValue || x.ДатаПубликацииСведений.HasValue))
                                                                 .LastOrDefault();
            List<ИнформацияОбИсполнении> notSentИиs = OrderИиs(иis);
            if (последнийОтправленныйИи != null)
                notSentИиs = notSentИиs.SkipWhile(x => !ReferenceEquals(x, последнийОтправленныйИи)).Skip(1).ToList();

            var ии = notSentИиs.LastOrDefault();

            if (ии != null)
            {
                isnew = false;
                return ии;
            }
            else
            {
                isnew = true;
                return CreateNewИИ(контракт);
            }
        }

        public static ИнформацияОбИсполнении CreateNewИИ(Контракт контракт)
        {
            var ии = new ИнформацияОбИсполнении();
            var этапы = контракт.ЭтапыИсполнения.ToList();
            // Stage data and an ordinal guessed from the existing records are filled only when the
            // contract has exactly one stage. The new record is not added to the contract here.
            if (контракт.ЭтапыИсполнения?.Count == 1)
            {
                var этап = контракт.ЭтапыИсполнения.First();
                ии.ЭтапSID = этап.SID;
                ии.ЭтапEndDate = этап.EndDate;
                ии.ЭтапStartDate = этап.StartDate;
                ии.НомерИсполненияВРамкахЭтапа = ИсполнениеParamsGuess.GuessOrdinalNumber(ии, контракт.ИнформацияОбИсполнении.ToList());
            }

            return ии;
        }

        public static List<ИнформацияОбИсполнении> OrderИиs(System.Collections.Generic.IEnumerable<ИнформацияОбИсполнении> ииs)
        {
            var res = ииs.ToList();
            // List.Sort is not stable, so records that the comparer ties keep no fixed order.
            res.Sort(new ИнформацияОбИсполненииComparer());
            return res;
        }
    }
}
