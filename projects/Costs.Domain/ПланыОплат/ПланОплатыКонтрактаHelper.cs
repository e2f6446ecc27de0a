/*
 * Converts payment plans between monthly ПланОплатыКонтракта rows and ПланОплатыКонтрактаOld
 * records that hold twelve monthly amounts. Both directions group inputs by the nested Key (КБК,
 * financing source, department, article, year and budget year), so inputs that share a key are
 * merged. SmartAdd folds one old-style plan into an existing row list in place. It adds to months
 * that already have a row for that key and creates the missing rows, attaching them to a stage
 * chosen from the end dates of the rows already in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Domain.ПланыОплат
{
    public static class ПланОплатыКонтрактаHelper
    {
        /// <summary>
        /// Each key group becomes one old-style plan, and every row's amount is added to the slot
        /// for its month; a row without a month counts as January. For example, two March rows with
        /// the same key and amounts 100 and 50 give one plan holding 150 in March.
        /// </summary>
        public static List<ПланОплатыКонтрактаOld> Convert(IEnumerable<ПланОплатыКонтракта> payments)
        {
            // Null or empty input gives an empty list.
            if (payments == null || payments.IsEmpty())
                return new List<ПланОплатыКонтрактаOld>();

            List<ПланОплатыКонтрактаOld> list = new List<ПланОплатыКонтрактаOld>();
            var groupBy = payments.GroupBy(x => Key.FromPayment(x), x => x);
            foreach (var group in groupBy)
            {
                var planОплатыКонтракта = new ПланОплатыКонтрактаOld(group.Key.Год, group.Key.КБК, group.Key.ИсточникФинансирования)
                {
                    Подразделение = group.Key.Подразделение
                };
                planОплатыКонтракта.ОплатаИзБюджетаНаГод = group.Key.ОплатаИзБюджета;
                list.Add(planОплатыКонтракта);

                foreach (ПланОплатыКонтракта элементЛимита in group)
                {
                    planОплатыКонтракта.MonthlyAmount.AddAmount(элементЛимита.СуммаВРублях, элементЛимита.Месяц.GetValueOrDefault(1).GetЧастьГодаМесяц());
                }
            }
            return list;
        }

        public static List<ПланОплатыКонтракта> Convert(ПланОплатыКонтрактаOld планыОплат)
        {
            return Convert(new List<ПланОплатыКонтрактаOld> { планыОплат });
        }

        /// <summary>
        /// Plans with the same key are summed month by month, and each month with a non-zero total
        /// becomes one row. For example, plans holding 100 and -100 in May produce no May row.
        /// </summary>
        public static List<ПланОплатыКонтракта> Convert(IEnumerable<ПланОплатыКонтрактаOld> планыОплат)
        {
            List<ПланОплатыКонтракта> list = new List<ПланОплатыКонтракта>();
            if (планыОплат == null || планыОплат.IsEmpty())
            {
                return list;
            }

            // Stage bounds for every created row come from the latest year among all inputs, not
            // from the row's own year. For a maximum year Y, AddMonths(-1) on 31 December gives 30
            // November, so each stage runs from 30 November to 31 December of Y.
            var datePlanEnd = new DateTime(планыОплат.Max(x => x.Год), 12, 31);

            var groupBy = планыОплат.GroupBy(x => Key.FromПланОплаты(x), x => x);

            foreach (var group in groupBy)
            {
                Key planOplaty = group.Key;

                for (int month = 1; month <= 12; month++)
                {
                    var sumRUR = group.Sum(x => x.MonthlyAmount.GetAmount(month.GetЧастьГодаМесяц()));

                    if (sumRUR == 0)
                        continue;

                    list.Add(planOplaty.CreatePayment(month, sumRUR, datePlanEnd.AddMonths(-1), datePlanEnd));
                }
            }

            return list;
        }

        /// <summary>
        /// Rows with the same key as the old plan are collected first. For each non-zero month, the
        /// amount is added to that key's row for the month if one exists; otherwise a new row is
        /// appended to the list.
        /// </summary>
        public static void SmartAdd(ICollection<ПланОплатыКонтракта> list, ПланОплатыКонтрактаOld планОплатыКонтрактаOld)
        {
            var planОплатыКонтрактаKey = Key.FromПланОплаты(планОплатыКонтрактаOld);

            var payments = list.Where(x => Equals(Key.FromPayment(x), planОплатыКонтрактаKey)).ToList();
            // Stages are taken from all rows in the list, whatever their key, and ordered by end
            // date, latest first.
            var endStages = list.Select(x => x.ЭтапKey).Distinct().OrderByDescending(x => x.EndDate).ToList();

            for (int month = 1; month <= 12; month++)
            {
                var sumRUR = планОплатыКонтрактаOld.MonthlyAmount.GetAmount(month.GetЧастьГодаМесяц());

                if (sumRUR == 0)
                    continue;

                // If several rows share the month, only the first one receives the amount.
                var payment = payments.FirstOrDefault(x => x.Месяц == month);

                if (payment != null)
                {
                    payment.СуммаВРублях += sumRUR;
                }
                else
                {
                    var date = new DateTime(планОплатыКонтрактаOld.Год, month, 1);

                    // Because the list runs latest first, LastOrDefault picks the stage with the
                    // earliest end date that is still after the first day of the month. A stage
                    // with no end date never matches, since comparing with a null date is false.
                    var lastStage = endStages.LastOrDefault(stageEnd => date < stageEnd.EndDate);

                    var planOplaty = planОплатыКонтрактаKey.CreatePayment(month, sumRUR, lastStage.StartDate, lastStage.EndDate);
                    list.Add(planOplaty);
                }
            }
        }

        /// <summary>
        /// Grouping key. Equality compares all six fields, but the hash leaves out статья; equal
        /// keys still get equal hashes.
        /// </summary>
        internal class Key : IEquatable<Key>
        {
            public КБК КБК;

            public ИсточникФинансирования ИсточникФинансирования;

            public Costs.Domain.Справочники.Подразделение Подразделение;

            public Статья статья;

            public int Год;

            public int ОплатаИзБюджета;

            public static Key FromPayment(ПланОплатыКонтракта payment)
            {
                return new Key
                {
                    Год = payment.Год,
                    ОплатаИзБюджета = payment.БудетОплаченоИзБюджета,
                    КБК = payment.КБК,
                    ИсточникФинансирования = payment.ИсточникФинансирования,
                    Подразделение = payment.Подразделение,
                    статья = payment.Статья
                };
            }

            /// <summary>
            /// When the old plan has no budget year, its own year is used, so it groups with rows
            /// whose budget year equals their year.
            /// </summary>
            public static Key FromПланОплаты(ПланОплатыКонтрактаOld планОплатыКонтрактаOld)
            {
                return new Key
                {
                    Год = планОплатыКонтрактаOld.Год,
                    ОплатаИзБюджета = планОплатыКонтрактаOld.ОплатаИзБюджетаНаГод ?? планОплатыКонтрактаOld.Год,
                    КБК = планОплатыКонтрактаOld.КБК,
                    статья = планОплатыКонтрактаOld.Статья,
                    ИсточникФинансирования = планОплатыКонтрактаOld.ИсточникФинансирования,
                    Подразделение = планОплатыКонтрактаOld.Подразделение,
                };
            }

            /// <summary>
            /// Builds the row for one month with an empty note; the stage bounds are supplied by
            /// the caller.
            /// </summary>
            public ПланОплатыКонтракта CreatePayment(int month, decimal sumRUR, DateTime? этапStart, DateTime? этапEnd)
            {
                return new ПланОплатыКонтракта()
                {
                    КБК = КБК,
                    ИсточникФинансирования = ИсточникФинансирования,
                    Подразделение = Подразделение,
                    Статья = статья,
                    Год = Год,
                    ГодИзБюджета = ОплатаИзБюджета,
                    Месяц = month,
                    СуммаВРублях = sumRUR,
                    ЭтапKey = new ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey()
                    {
                        EndDate = этапEnd,
                        StartDate = этапStart,
                    },
                    Примечание = null
                };
            }

            public bool Equals(Key other) => Equals(КБК, other.КБК) && Equals(
                                                 ИсточникФинансирования,
                                                 other.ИсточникФинансирования) && Equals(Подразделение, other.Подразделение) && Equals(
                                                 Год,
                                                 other.Год) && Equals(ОплатаИзБюджета, other.ОплатаИзБюджета) && Equals(статья, other.статья);

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if ((object)this == obj)
                    return true;
                return obj.GetType() == GetType() && Equals((Key)obj);
            }

            public override int GetHashCode()
            {
                // Field hashes are combined with multiply-by-397 and XOR; a null reference
                // contributes 0.
                return ((((КБК != null ? КБК.GetHashCode() : 0) * 397
                          ^ (ИсточникФинансирования != null ? ИсточникФинансирования.GetHashCode() : 0)) * 397
                         ^ (Подразделение != null ? Подразделение.GetHashCode() : 0)) * 397 ^ Год) * 397 ^ ОплатаИзБюджета;
            }
        }
    }
}
