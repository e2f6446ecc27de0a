using System.Reflection;
using Mirivex.UICommon;
using System.Collections.Generic;
using System.Linq;


namespace Mirivex.Presentation.ItemsOrganizers
{
	/// <summary>
	/// Простой список объектов.
	/// </summary>
	public class SimpleItemsOrganizer<T> : ILookupItemsOrganizer<T>
	{
		/// <summary>
		/// Возвращает уровень вложенности записи в иерархии
		/// </summary>
		/// <param name="obj">Запись иерархии</param>
		/// <returns></returns>
		public int GetIndent(object obj)
		{
			return 0;
		}

		/// <summary>
		/// Возвращает список заполненный в соответствии с сортировкой.
		/// Если объект IComparable с типом аргумента T - сортирует по IComparable&lt;T&gt;.
		/// Иначе сортирует по строковому представлению.
		/// </summary>
		/// <param name="items">Исходный список объектов</param>
		public List<T> Sort(IEnumerable<T> items)
		{
			var ret = new List<T>(items);
			// Only checks whether T implements IComparable<T>; other types are ordered by ordinal
			// comparison of ToString(), so "10" sorts before "9" and a null item throws.
			if (typeof(T).GetInterfaces().Contains(typeof(System.IComparable<T>)))
				ret.Sort();
			else
				ret.Sort((x, y) => string.CompareOrdinal(x.ToString(), y.ToString()));
			return ret;
		}
	}
}
