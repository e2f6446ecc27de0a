/*
 * Interval filter for dates, built with its own date form. Parsed values keep only the date part,
 * so two times on the same day become equal.
 */
using System;

namespace Mirivex.Controls.GroupList.Filters
{
    public class DateTimeColumnFilter : IntervalColumnFilter<DateTime>
	{
		public DateTimeColumnFilter()
            : base(new DateTimeColumnFilterForm())
		{ }

		public override IColumnFilter CreateEmptyCopy()
		{
			return new DateTimeColumnFilter();
		}

		protected override DateTime? ParseItem(string item)
		{
			DateTime dt;
			if (DateTime.TryParse(item, out dt))
				return dt.Date;
			return null;
		}

		protected override string FilterName
		{
			get { return "DateTimeFilterState"; }
		}
	}
}
