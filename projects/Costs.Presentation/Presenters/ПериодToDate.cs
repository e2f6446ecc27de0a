/*
 * Turns a year and a ЧастьГода into the span from MonthBegin of its FromMonth to MonthEnd of its
 * ToMonth, with the time cut off.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Presentation.Presenters
{
	public class ПериодToDate
	{
		private DateTime начало;
		private DateTime конец;

		public ПериодToDate(int год, ЧастьГода частьГода)
		{
			var info = ЧастьГодаHelper.GetЧастьГодаInfo(частьГода);
			начало = DateTimeHelper.MonthBegin(год, info.FromMonth).TruncateTime();
			конец = DateTimeHelper.MonthEnd(год, info.ToMonth).TruncateTime();
		}

		/// <summary>
		/// Matches only the exact start day or end day, not the dates between them.
		/// </summary>
		public bool Contains(DateTime дата)
		{
			return дата.TruncateTime().CompareTo(начало) == 0 || дата.TruncateTime().CompareTo(конец) == 0;
		}
		public DateTime Начало => начало;

	    public DateTime Конец => конец;
	}
}
