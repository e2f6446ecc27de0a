/*
 * Generic contract with a list-wide Фильтровать and a per-item Подходит check.
 */
using System.Collections.Generic;

namespace Mirivex.Excel.Filter
{
	public interface IFilter<T>
	{
		IList<T> Фильтровать(IList<T> entityList);

		bool Подходит(T item);
	}
}
