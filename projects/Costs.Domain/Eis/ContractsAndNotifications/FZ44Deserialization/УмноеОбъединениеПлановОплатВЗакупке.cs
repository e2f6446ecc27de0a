/*
 * Reconciles a domain collection of payment plans with a freshly read set from supplier data, once
 * for contract plans and once for notification (procurement) plans. Each side builds a key object
 * per plan, groups the held plans by that key, and walks the incoming plans. A matched held plan
 * is updated in place and kept, while an unmatched incoming plan is taken as is. Afterwards the
 * held collection is trimmed to exactly the kept and new plans, so matched objects keep their
 * identity and unmatched held plans drop out.
 */
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using Mirivex.Clr;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public static class УмноеОбъединениеПлановОплатВЗакупке
    {
        /// <summary>
        /// Contract plans match on КБК code, year, stage dates and month, and a missing month on
        /// either side does not block a match. Incoming fields overwrite the held plan, except that
        /// month and budget year are copied only when present, and the financing source only when
        /// both sides have one.
        /// </summary>
        public static void MergeПланыОплатКонтракта(ICollection<Domain.ПланыОплат.ПланОплатыКонтракта> dst, IEnumerable<Domain.ПланыОплат.ПланОплатыКонтракта> src)
        {
            // Grouped by key so that each incoming plan finds its candidates through the key's
            // hash and Equals rather than through object identity.
            var existingPaymentPlans = dst.ToLookup(x => new ПланОплатыКонтрактаKey(x));
            var merged = new List<Domain.ПланыОплат.ПланОплатыКонтракта>();
            foreach (var воПоставщике in src)
            {
                // SingleOrDefaultSafe reduces the group for this key to one held plan or null;
                // null sends the incoming plan straight into the result.
                var existing = existingPaymentPlans[new ПланОплатыКонтрактаKey(воПоставщике)].SingleOrDefaultSafe();
                if (existing == null)
                {
                    merged.Add(воПоставщике);
                }
                else
                {
                    // The held object, not the incoming one, goes into the result, so references
                    // to it elsewhere stay valid after the merge.
                    merged.Add(existing);
                    existing.Год = воПоставщике.Год;
                    // When either side has no financing source, the held value is left unchanged.
                    // A source is replaced only when budget kind or name differ, so an equal
                    // source keeps its reference.
                    if (воПоставщике.ИсточникФинансирования != null && existing.ИсточникФинансирования != null)
                    {
                        if (воПоставщике.ИсточникФинансирования.ВидБюджета != existing.ИсточникФинансирования.ВидБюджета ||
                            воПоставщике.ИсточникФинансирования.Наименование != existing.ИсточникФинансирования.Наименование)
                        {
                            existing.ИсточникФинансирования = воПоставщике.ИсточникФинансирования;
                        }
                    }

                    // Compared by code, so a different КБК instance with the same code is not
                    // swapped in. A null on only one side counts as different, and the incoming
                    // value is copied, even when it is null.
                    if (existing.КБК?.Код != воПоставщике.КБК?.Код)
                    {
                        existing.КБК = воПоставщике.КБК;
                    }

                    // A missing incoming month leaves the held month alone. This matters because a
                    // held plan with month 5 can match an incoming plan that has no month.
                    if (воПоставщике.Месяц.HasValue)
                    {
                        existing.Месяц = воПоставщике.Месяц;
                    }

                    // These fields are overwritten unconditionally, so a null or zero on the
                    // incoming plan replaces the held value.
                    existing.НДС = воПоставщике.НДС;
                    if (воПоставщике.ГодИзБюджета.HasValue)
                    {
                        existing.ГодИзБюджета = воПоставщике.ГодИзБюджета;
                    }
                    existing.СуммаВРубляхНацПроект = воПоставщике.СуммаВРубляхНацПроект;
                    existing.Примечание = воПоставщике.Примечание;
                    existing.СуммаВРублях = воПоставщике.СуммаВРублях;
                    existing.КодПоступления = воПоставщике.КодПоступления;
                    existing.ЭтапKey = воПоставщике.ЭтапKey;
                }
            }
            // Held plans not kept for any incoming plan are removed. ToList materialises the
            // difference first, because Except enumerates dst lazily and removing from dst during
            // that enumeration would change the collection under the enumerator.
            foreach (var toRemove in dst.Except(merged).ToList())
            {
                dst.Remove(toRemove);
            }
            // Adds the unmatched incoming plans; kept held plans are already in dst and so fall
            // out of this difference.
            foreach (var toAdd in merged.Except(dst).ToList())
            {
                dst.Add(toAdd);
            }
        }

        /// <summary>
        /// Notification plans match only on КБК code and year. Amount, year, stage code and budget
        /// payment are overwritten, КБК is swapped only on a code change, and the financing source
        /// is filled only when the held plan has none.
        /// </summary>
        internal static void MergeПланыОплатИзвещения(ICollection<Domain.ПланыОплат.ПланОплатыЗакупки> dst, IEnumerable<Domain.ПланыОплат.ПланОплатыЗакупки> src)
        {
            var existingPaymentPlans = dst.ToLookup(x => new ПланОплатыИзвещенияKey(x));
            var merged = new List<Domain.ПланыОплат.ПланОплатыЗакупки>();
            foreach (var воПоставщике in src)
            {
                var existing = existingPaymentPlans[new ПланОплатыИзвещенияKey(воПоставщике)].SingleOrDefaultSafe();
                if (existing == null)
                {
                    merged.Add(воПоставщике);
                }
                else
                {
                    merged.Add(existing);
                    existing.MonthlyAmount = воПоставщике.MonthlyAmount;
                    existing.Год = воПоставщике.Год;
                    existing.ЭтапCode = воПоставщике.ЭтапCode;
                    if (existing.КБК?.Код != воПоставщике.КБК?.Код)
                    {
                        existing.КБК = воПоставщике.КБК;
                    }
                    existing.ОплатаИзБюджетаНаГод = воПоставщике.ОплатаИзБюджетаНаГод;
                    // An existing financing source is never replaced by the incoming one.
                    if (existing.ИсточникФинансирования == null)
                    {
                        existing.ИсточникФинансирования = воПоставщике.ИсточникФинансирования;
                    }
                }
            }
            foreach (var toRemove in dst.Except(merged).ToList())
            {
                dst.Remove(toRemove);
            }
            foreach (var toAdd in merged.Except(dst).ToList())
            {
                dst.Add(toAdd);
            }
        }

        internal class ПланОплатыКонтрактаKey
        {
            private readonly Costs.Domain.КБК КБК;
            private readonly int Год;
            private readonly int? Месяц;
            private readonly Costs.Domain.ПланыОплат.ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey Этап;

            public ПланОплатыКонтрактаKey(Domain.ПланыОплат.ПланОплатыКонтракта x)
            {
                КБК = x.КБК;
                Год = x.Год;
                Месяц = x.Месяц;
                Этап = x.ЭтапKey;
            }

            /// <summary>
            /// Month rules out a match only when both keys have one and they differ. Months 3 and 4
            /// fail, while month 3 against no month passes, provided КБК code, year and both stage
            /// dates agree.
            /// </summary>
            protected bool Equals(ПланОплатыКонтрактаKey other)
            {
                if (Месяц.HasValue && other.Месяц.HasValue && Месяц != other.Месяц)
                {
                    return false;
                }
                return КБК?.Код == other.КБК?.Код
                       && Год == other.Год
                       && Этап.EndDate == other.Этап.EndDate
                       && Этап.StartDate == other.Этап.StartDate;
            }

            public override bool Equals(object obj)
            {
                if (obj is null)
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                if (obj.GetType() != GetType())
                {
                    return false;
                }
                return Equals((ПланОплатыКонтрактаKey)obj);
            }

            /// <summary>
            /// Month is left out of the hash, so keys that differ only by a missing month still
            /// land in the same bucket and can reach Equals.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    // Example: a null КБК gives 0, and year 1 gives (0 ^ 1) = 1; times 397 is 397,
                    // which is then XORed with the stage hash. Unchecked lets the multiplications
                    // wrap instead of throwing.
                    return (((КБК != null ? КБК.Код.GetHashCode() : 0) * 397) ^ Год) * 397 ^ Этап.GetHashCode();
                }
            }
        }

        /// <summary>
        /// Notification key built from КБК code and year only, so two held plans with the same code
        /// and year fall into one lookup group.
        /// </summary>
        internal class ПланОплатыИзвещенияKey
        {
            private readonly Costs.Domain.КБК КБК;
            private readonly int Год;

            public ПланОплатыИзвещенияKey(Domain.ПланыОплат.ПланОплатыЗакупки x)
            {
                КБК = x.КБК;
                Год = x.Год;
            }

            protected bool Equals(ПланОплатыИзвещенияKey other) => КБК?.Код == other.КБК?.Код && Год == other.Год;

            public override bool Equals(object obj)
            {
                if (obj is null)
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                if (obj.GetType() != GetType())
                {
                    return false;
                }
                return Equals((ПланОплатыИзвещенияKey)obj);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Same scheme as the contract key, without month and stage; a null КБК hashes
                    // as 0 before the multiply.
                    return ((КБК != null ? КБК.Код.GetHashCode() : 0) * 397) ^ Год;
                }
            }
        }
    }
}
