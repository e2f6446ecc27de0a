/*
 * Parses the attribute's string with invariant culture, so "12.5" gives 12.5 in any locale, and
 * null gives null.
 */
using System;
using System.Globalization;

namespace Costs.Domain.EisMappings
{
	/// <summary> Числовое значение для eisCommonSchema </summary>
	public class EisNumericValueAttribute : Attribute
	{
		public decimal? Value { get; set; }
		public EisNumericValueAttribute(string value) => Value = value == null ? null : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
	}
}
