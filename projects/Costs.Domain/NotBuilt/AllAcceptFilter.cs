namespace Costs.Domain
{
	/// <summary>
	/// Фильтр принимающий все
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class AllAcceptFilter<T> : IItemFilter<T>
	{
		/// <summary>
		/// The item is never inspected, so null items are accepted too.
		/// </summary>
		public bool Подходит(T item) => true;
	}
}
