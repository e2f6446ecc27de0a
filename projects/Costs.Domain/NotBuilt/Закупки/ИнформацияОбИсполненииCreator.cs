/*
 * Orders a contract's execution-information records and chooses which one a new document should
 * use. The comparer puts persisted records (non-zero Id) before unsaved ones. GetИИForNewDocument
 * sorts through OrderИиs and reuses the newest record that follows the last sent one, or else
 * calls CreateNewИИ, which fills in stage data when the contract has exactly one stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Domain;

namespace Costs.Domain.Закупки
{
    public class ИнформацияОбИсполненииComparer : IComparer<ИнформацияОбИсполнении>
    {
        private const int rightGreater = -1;
        private const int leftGreater = 1;
        private const int leftEqualsRight = 0;

        /// <summary>
        /// Persisted records are ordered by send time, then by Id. Unsaved records are ordered by
        /// number within the stage when both share a stage and have numbers, otherwise by creation
        /// time. Null arguments throw.
        /// </summary>
        public int Compare(ИнформацияОбИсполнении x, ИнформацияОбИсполнении y)
        {
            if (x == null || y == null)
                throw new InvalidOperationException();
            if (ReferenceEquals(x, y))
                return leftEqualsRight;
            if (x.Id == 0 && y.Id != 0)
                return leftGreater;
            if (x.Id != 0 && y.Id == 0)
                return rightGreater;

            int result;
            if (x.Id == 0)
            {
                if (x.НомерИсполненияВРамкахЭтапа != null && y.НомерИсполненияВРамкахЭтапа != null
                    && x.IsSameЭтап(y))
                    if ((result = x.НомерИсполненияВРамкахЭтапа.Value.CompareTo(y.НомерИсполненияВРамкахЭтапа.Value)) != leftEqualsRight)
                        return result;
                return x.ВремяСозданияTransientObject.CompareTo(y.ВремяСозданияTransientObject);
            }
            else
            {
                result = ВремяОтправки(x).CompareTo(ВремяОтправки(y));
                if (result != leftEqualsRight)
                    return result;
                return x.Id.CompareTo(y.Id);
            }
        }

        /// <summary>
        /// Publication date wins over queue time. A record with neither gets MaxValue, so it sorts
        /// after every sent persisted record.
        /// </summary>
        private DateTime ВремяОтправки(ИнформацияОбИсполнении x)
        {
            return x.ДатаПубликацииСведений ?? x.ВремяПостановкиВОчередьUtc ?? DateTime.MaxValue;
        }
    }

    public static class ИнформацияОбИсполненииCreator
    {
        /// <summary>
        /// isnew tells the caller whether the returned record is freshly created. For example, with
        /// ordered records [A sent, B sent, C unsent], the last sent record is B, the tail is [C],
        /// and C is returned with isnew false. With [A sent, B sent], the tail is empty, so a new
        /// record is created.
        /// </summary>
        public static ИнформацияОбИсполнении GetИИForNewDocument(Контракт контракт, out bool isnew)
        {
            var ииs = контракт.ИнформацияОбИсполнении;
            if (!ииs.Any())
            {
                isnew = true;
                return CreateNewИИ(контракт);
            }
            var lastOrDefault = OrderИиs(ииs.Where(x => x.ВремяПостановкиВОчередьUtc != null || x.ДатаПубликацииСведений != null))
                .LastOrDefault();
            var iis = OrderИиs(ииs);
            // SkipWhile matches by reference. This works because both sorted lists hold the same
            // instances taken from контракт.ИнформацияОбИсполнении.
            if (lastOrDefault != null)
                iis = iis
                    .SkipWhile(x => !ReferenceEquals(x, lastOrDefault))
                    .Skip(1)
                    .ToList();
            var ии = iis.LastOrDefault();
            if (ии != null)
            {
                isnew = false;
                return ии;
            }

            isnew = true;
            return CreateNewИИ(контракт);
        }

        public static ИнформацияОбИсполнении CreateNewИИ(Контракт контракт)
        {
            var result = new ИнформацияОбИсполнении();
            // A null stage collection or several stages leave the stage fields and the number
            // unset.
            if (контракт.ЭтапыИсполнения?.Count == 1)
            {
                var этап = контракт.ЭтапыИсполнения.First();
                result.ЭтапSID = этап.SID;
                result.ЭтапEndDate = этап.EndDate;
                result.ЭтапStartDate = этап.StartDate;
                // The ordinal is guessed against all of the contract's existing records.
                result.НомерИсполненияВРамкахЭтапа = ИсполнениеParamsGuess.GuessOrdinalNumber(result, контракт.ИнформацияОбИсполнении.ToList());
            }
            return result;
        }

        public static List<ИнформацияОбИсполнении> OrderИиs(IEnumerable<ИнформацияОбИсполнении> ииs)
        {
            var result = ииs.ToList();
            result.Sort(new ИнформацияОбИсполненииComparer());
            return result;
        }
    }
}
