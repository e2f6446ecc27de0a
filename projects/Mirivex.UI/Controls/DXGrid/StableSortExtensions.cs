using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Controls.DXGrid
{
	public static class StableSortExtensions
	{
		/// <summary>
		/// Sorts by the comparison and keeps the given order of items that compare equal.
		/// </summary>
		public static IEnumerable<T> StableSort<T>(this IEnumerable<T> items, Comparison<T> comparison)
		{
			var list = items.Select((item, index) => new KeyValuePair<int, T>(index, item)).ToList();
			list.Sort((a, b) =>
			{
				var result = comparison(a.Value, b.Value);
				return result != 0 ? result : a.Key.CompareTo(b.Key);
			});
			return list.Select(x => x.Value);
		}
	}
}
