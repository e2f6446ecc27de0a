/*
 * Holds twelve monthly decimal sums in MonthSum, where index 0 is Month1. It totals them by
 * quarter, by the whole year, by an inclusive month range or by a ЧастьГода looked up through
 * ЧастьГодаHelper. It also converts to and from a collection of ЭлементЛимита. Each element read
 * in adds its whole sum to the first month of its part of the year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Domain.Контракты
{
    public class MonthlyAmount : ValueObjectImpl
    {
        /// <summary>
        /// A public mutable array. Clone copies it so that the copy and the original do not share
        /// sums.
        /// </summary>
        public decimal[] MonthSum = new decimal[12];

        public MonthlyAmount Clone()
        {
            return new MonthlyAmount() { MonthSum = MonthSum.ToArray() };
        }

        public decimal Month1 { get { return MonthSum[0]; } set { MonthSum[0] = value; } }
        public decimal Month2 { get { return MonthSum[1]; } set { MonthSum[1] = value; } }
        public decimal Month3 { get { return MonthSum[2]; } set { MonthSum[2] = value; } }
        public decimal Month4 { get { return MonthSum[3]; } set { MonthSum[3] = value; } }
        public decimal Month5 { get { return MonthSum[4]; } set { MonthSum[4] = value; } }
        public decimal Month6 { get { return MonthSum[5]; } set { MonthSum[5] = value; } }
        public decimal Month7 { get { return MonthSum[6]; } set { MonthSum[6] = value; } }
        public decimal Month8 { get { return MonthSum[7]; } set { MonthSum[7] = value; } }
        public decimal Month9 { get { return MonthSum[8]; } set { MonthSum[8] = value; } }
        public decimal Month10 { get { return MonthSum[9]; } set { MonthSum[9] = value; } }
        public decimal Month11 { get { return MonthSum[10]; } set { MonthSum[10] = value; } }
        public decimal Month12 { get { return MonthSum[11]; } set { MonthSum[11] = value; } }

        public decimal GetQuarterAmount(int quarter)
        {
            if (quarter < 1 || quarter > 4) throw new ArgumentOutOfRangeException("quarter", "Must be from 1 to 4");

            // For example, quarter 2 starts at index 3 and sums indices 3 to 5 (Month4 to Month6).
            var rawQuartrer = (quarter - 1) * 3;
            return MonthSum[rawQuartrer] + MonthSum[rawQuartrer + 1] + MonthSum[rawQuartrer + 2];
        }

        public decimal GetYearAmount()
        {
            return MonthSum.Sum();
        }

        public decimal GetAmount(int fromMonth, int toMonth)
        {
            decimal rez = 0;

            // Months are 1-based and inclusive: 2 to 4 reads indices 1 to 3. If fromMonth is
            // greater than toMonth the result is 0, and a month outside 1 to 12 goes past the
            // array bounds.
            for (int i = fromMonth - 1; i < toMonth; i++)
            {
                rez += MonthSum[i];
            }

            return rez;
        }

        /// <summary>
        /// Получить сумму заданной части года.
        /// </summary>
        public decimal GetAmount(ЧастьГода частьГода)
        {
            var т = ЧастьГодаHelper.GetЧастьГодаInfo(частьГода);
            return GetAmount(т.FromMonth, т.ToMonth);
        }

        /// <summary>
        /// Добавить сумму в заданную часть года.
        /// </summary>
        public void AddAmount(decimal sum, ЧастьГода частьГода)
        {
            var т = ЧастьГодаHelper.GetЧастьГодаInfo(частьГода);
            // The whole sum lands in the part's first month (FromMonth) rather than being spread
            // across the range.
            MonthSum[т.FromMonth - 1] +=  sum;
        }

        public ICollection<ЭлементЛимита> AsЭлементЛимитаCollection()
        {
            List<ЭлементЛимита> коллекция = new List<ЭлементЛимита>();
            
            // Gives one element per month; months summing to zero are left out.
            for (int i = 0; i < 12; i++)
            {
                AddIfNotNull(коллекция, MonthSum[i], ЧастьГодаHelper.GetЧастьГодаМесяц(i + 1));
            }

            return коллекция;
        }

        private void AddIfNotNull(List<ЭлементЛимита> list, decimal sum, ЧастьГода частьГода)
        {
            // Despite the name, the test is for a non-zero sum.
            if (sum != 0)
            {
                list.Add(new ЭлементЛимита(sum, частьГода));
            }
        }

        public void InitByЭлементЛимитаCollection(ICollection<ЭлементЛимита> value)
        {
            // Every month is cleared first, so the result reflects only the given elements.
            // Elements for the same part add up.
            for (int i = 0; i < 12; i++)
            {
                MonthSum[i] = 0;
            }

            foreach (ЭлементЛимита элементЛимита in value)
            {
                this.AddAmount(элементЛимита.Сумма, элементЛимита.ЧастьГода);
            }
        }
    }
}
