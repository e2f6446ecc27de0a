/*
 * A span of months within one year. It is built from explicit months or from a part of the year.
 * Containment and intersection hold only within the same year, and ToString renders a Russian
 * label.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Domain.Контракты
{
	public class ФинансовыйПериод : ValueObjectImpl
	{
		public int Year { get; private set; }

		public int FromMonth { get; private set; }

		public int ToMonth { get; private set; }

		public ФинансовыйПериод(int year, int fromMonth, int toMonth)
		{
			Year = year;
			FromMonth = fromMonth;
			ToMonth = toMonth;
		}

		/// <summary>
		/// The part-of-year info is looked up once for each bound.
		/// </summary>
		public ФинансовыйПериод(int year, ЧастьГода частьГода)
			: this(year, частьГода.GetЧастьГодаInfo().FromMonth, частьГода.GetЧастьГодаInfo().ToMonth)
		{
		}

		/// <summary>
		/// True when the given period lies inside this one, e.g. 2023 months 1–12 contain 2023
		/// months 4–6, and a period contains itself.
		/// </summary>
		public bool ContainsOrEqual(ФинансовыйПериод период)
		{
			if (Year != период.Year)
			{
				return false;
			}
			if (FromMonth > период.FromMonth)
			{
				return false;
			}
			if (ToMonth < период.ToMonth)
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			// Labels are tried in this order: whole year, single quarter, single month, quarter
			// range, then month range.
			if (ToMonth == 12 && FromMonth == 1)
			{
				return $"{Year} год";
			}
			// This matches exactly months 1–3, 4–6, 7–9 and 10–12; e.g. 4–6 gives (4-1)/3+1 = 2,
			// "2 квартал 2023 года".
			if (ToMonth - FromMonth == 2 && FromMonth % 3 == 1)
			{
				int value = (FromMonth - 1) / 3 + 1;
				return $"{value} квартал {Year} года";
			}
			// FromMonth must be 1–12 here, or the DateTime constructor throws.
			DateTime dateTime = new DateTime(Year, FromMonth, 1);
			if (FromMonth == ToMonth)
			{
				return $"{dateTime.MonthRussianName()} {Year} года".ToLower();
			}
			// E.g. months 4–9 give (4-1)/3+1 = 2 and 9/3 = 3, so "2-3 кварталы 2023 года".
			if (FromMonth % 3 == 1 && ToMonth % 3 == 0)
			{
				int value2 = (FromMonth - 1) / 3 + 1;
				int value3 = ToMonth / 3;
				return $"{value2}-{value3} кварталы {Year} года".ToLower();
			}
			DateTime dateTime2 = new DateTime(Year, ToMonth, 1);
			return $"{dateTime.MonthRussianName()}-{dateTime2.MonthRussianName()} {Year} года".ToLower();
		}

		/// <summary>
		/// The date becomes a one-month period, so any day of a covered month counts.
		/// </summary>
		public bool Contains(DateTime дата)
		{
			return ContainsOrEqual(new ФинансовыйПериод(дата.Year, дата.Month, дата.Month));
		}

		/// <summary>
		/// Ranges overlap unless one ends before the other starts; edges count, so months 1–3 and
		/// 3–5 intersect.
		/// </summary>
		public bool Intersect(ФинансовыйПериод период)
		{
			if (Year != период.Year)
			{
				return false;
			}
			if (FromMonth > период.ToMonth)
			{
				return false;
			}
			if (ToMonth < период.FromMonth)
			{
				return false;
			}
			return true;
		}
	}
}
