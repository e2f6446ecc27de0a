/*
 * An interval filter for decimal columns. Cell text and saved bounds are parsed with
 * Decimal.TryParse, and text that fails to parse becomes null.
 */
using System;

namespace Mirivex.Controls.GroupList.Filters
{
	public class NumericColumnFilter : IntervalColumnFilter<decimal>
	{
		public NumericColumnFilter() : base(new NumericColumnFilterForm())
		{
		}

		protected override decimal? ParseItem(string item)
		{
			if (Decimal.TryParse(item, out decimal val))
			{
				return val;
			}
			return null;
		}

		protected override string FilterName { get { return "NumericFilterState"; } }

		#region Overrides of Filter
		public override IColumnFilter CreateEmptyCopy()
		{
			return new NumericColumnFilter();
		}
		#endregion
	}
}
