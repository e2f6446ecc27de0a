/*
 * Value object for a range of months within a single year. ContainsOrEqual, Contains and Intersect
 * compare inclusive month ranges and return false for different years. ToString picks the most
 * compact Russian label: a whole year, one quarter, one month, a span of quarters, or a span of
 * months. The constructors do not check that the months lie in 1 to 12 or that FromMonth is not
 * after ToMonth.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Domain.Контракты
{
    public class ФинансовыйПериод : ValueObjectImpl {

        public ФинансовыйПериод(int year, int fromMonth, int toMonth) {
            Year = year;
            FromMonth = fromMonth;
			ToMonth = toMonth;
		}

		/// <summary>
		/// Takes both bounds from GetЧастьГодаInfo for the given part of the year.
		/// </summary>
		public ФинансовыйПериод(int year, ЧастьГода частьГода)
			: this(year, частьГода.GetЧастьГодаInfo().FromMonth, частьГода.GetЧастьГодаInfo().ToMonth)
		{ }

		public int Year { get; private set; }

        public int FromMonth { get; private set; }

        public int ToMonth { get; private set; }

        /// <summary>
        /// Inclusive containment: for example, months 1–12 contain 4–6, and a period contains
        /// itself.
        /// </summary>
        public bool ContainsOrEqual([NotNull] ФинансовыйПериод период) {
            if (Year != период.Year)
                return false;
            if (FromMonth > период.FromMonth)
                return false;
            if (ToMonth < период.ToMonth)
                return false;
            return true;
        }

        /// <summary>Returns a string that represents the current object.</summary>
        public override string ToString() {
            if(ToMonth == 12 && FromMonth == 1) {
                return $"{Year} год";
			}
			// Exactly three months starting at 1, 4, 7 or 10 form one quarter. For example, 4–6
			// gives (4−1)/3+1 = quarter 2.
			if(ToMonth - FromMonth == 2 && FromMonth % 3 == 1) {
                var кварт = (FromMonth - 1)/3 + 1;
				return $"{кварт} квартал {Year} года";
			}
            // The DateTime constructor throws if FromMonth is outside 1 to 12.
            var dtFrom = new DateTime(Year, FromMonth, 1);
			if (FromMonth == ToMonth) {
				return $"{dtFrom.MonthRussianName()} {Year} года".ToLower();
			}
			// The range starts on a quarter's first month and ends on a quarter's last. For
			// example, 1–6 gives "1-2 кварталы", while 1–12 was already handled as a whole year.
			if (FromMonth % 3 == 1 && ToMonth % 3 == 0) {
                var кварт = (FromMonth - 1) / 3 + 1;
                var кварт2 = ToMonth / 3;
				return $"{кварт}-{кварт2} кварталы {Year} года".ToLower();
			}
            var dtTo = new DateTime(Year, ToMonth, 1);
            // A fallback month range, for example 2–5 renders as the two month names joined by a
            // dash.
            return $"{dtFrom.MonthRussianName()}-{dtTo.MonthRussianName()} {Year} года".ToLower();
		}

        public bool Contains(DateTime дата) {
            // Wraps the date's month as a one-month period, so the day of the month is ignored.
            return ContainsOrEqual(new ФинансовыйПериод(дата.Year, дата.Month, дата.Month));
        }

        /// <summary>
        /// Inclusive overlap: months 1–3 and 3–5 intersect because they share month 3.
        /// </summary>
        public bool Intersect(ФинансовыйПериод период) {
            if (Year != период.Year)
                return false;
            if (FromMonth > период.ToMonth)
                return false;
            if (ToMonth < период.FromMonth)
                return false;
            return true;
        }
    }
}
