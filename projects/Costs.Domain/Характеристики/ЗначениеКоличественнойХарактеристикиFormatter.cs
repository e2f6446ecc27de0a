/*
 * Turns parser results back into edit text. Intervals go through the range formatter, a concrete
 * value prints in the invariant culture with up to 11 fractional digits, and null or failed
 * results print as empty strings.
 */
namespace Costs.Domain.Характеристики
{
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;

	public static class ЗначениеКоличественнойХарактеристикиFormatter
	{
		public static string ToEditString(КоличественныеЗначенияParser.Result v)
		{
			if (v?.Success != true)
			{
				return string.Empty;
			}

			if (v.IsInterval)
			{
				return ДиапазонЗначенийFormatter.ToEditString(v.ToДиапазон());
			}

			return v.ConcreteValue.Value.ToString("0.###########", CultureInfo.InvariantCulture);
		}
		
		public static string ToMultiEditString(this IEnumerable<КоличественныеЗначенияParser.Result> parsed)
		{
			// Joins with "; " around the ';' that ParseMany splits on; a failed item leaves an
			// empty slot, as in "5; ; 7".
			return string.Join("; ", parsed.Select(x => ToEditString(x)));
		}
	}
}
