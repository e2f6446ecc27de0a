using System;

namespace Mirivex.Clr
{
	public static class ComparableExtensions
	{
		/// <summary>
		/// Проверить что находится в границе.
		/// </summary>
		/// <typeparam name="T">Любой тип.</typeparam>
		/// <param name="self">Текущий элемент.</param>
		/// <param name="from">Граница от.</param>
		/// <param name="to">Граница до.</param>
		/// <returns>True - в границе, false - нет.</returns>
		public static bool IsBetween<T>(this T self, T from, T to) where T : IComparable<T>
		{
			// Both bounds are inclusive, so 5.IsBetween(1, 5) is true. If from is above to,
			// nothing matches.
			if (self.CompareTo(@from) < 0)
			{
				return false;
			}

			if (self.CompareTo(to) > 0)
			{
				return false;
			}

			return true;
		}
	}
}
