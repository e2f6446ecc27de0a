using System;

namespace Costs.Domain
{
	/// <summary>
	/// Фильтр подходящий для всех объетов для которых передан предикат с истинным значением
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class PredicateFilter<T> : IItemFilter<T>
	{
		private Func<T, bool> predicate;

		/// <summary>
		/// The predicate is stored as given and only invoked in Подходит, so it must not be null.
		/// </summary>
		public PredicateFilter(Func<T, bool> predicate)
		{
			this.predicate = predicate;
		}

		public bool Подходит(T item)
		{
			return predicate(item);
		}
	}
}
