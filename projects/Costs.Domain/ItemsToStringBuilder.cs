using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain
{
	/// <summary>
	/// Joins the text of items into one line (cache and web-form columns): null items, null
	/// values and empty texts are skipped.
	/// </summary>
	public static class ItemsToStringBuilder
	{
		public static string Build<T, TValue>(Func<T, TValue> selector, IEnumerable<T> items, string separator)
		{
			if (items == null)
				return string.Empty;
			return string.Join(separator, items
				.Where(x => x != null)
				.Select(selector)
				.Where(x => x != null)
				.Select(x => x.ToString())
				.Where(x => !string.IsNullOrEmpty(x)));
		}
	}
}
